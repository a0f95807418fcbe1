/*
 * Exposes BGCUMaterialController to Lua through LuaInterface. Register builds a table of 26
 * name/callback pairs and registers it as the library "BGCUMaterialController" with no fields,
 * passing BGCUCompElement as the second type. Each callback reads its arguments from the Lua
 * stack, where index 1 is the controller instance for instance methods. It then calls the matching
 * C# member, pushes any result and returns how many values it pushed. Fixed-arity wrappers check
 * the argument count first, while SplitMaterialName, RemoveMaterial and SetMaterialPropertyFloat
 * branch on stack size or argument types and raise a Lua error when no branch matches.
 */
using System;
using LuaInterface;
public class BGCUMaterialControllerWrap
{
	/// <summary>
	/// Computed once and handed back unchanged by every GetClassType call, so Lua gets the same
	/// Type object each time.
	/// </summary>
	private static Type classType = typeof(BGCUMaterialController);

	/// <summary>
	/// Must run against a Lua state before any Lua script can call these names.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The declared length 26 must equal the number of entries listed, or the array initializer
		// does not compile, so adding or removing a method means changing both.
		LuaMethod[] reg = new LuaMethod[26]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("Reset", Reset),
			new LuaMethod("OnDisable", OnDisable),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("SplitMaterialName", SplitMaterialName),
			new LuaMethod("GetMainMatTexture", GetMainMatTexture),
			new LuaMethod("AddMaterialsToMeshRender", AddMaterialsToMeshRender),
			new LuaMethod("isTransparent", isTransparent),
			new LuaMethod("RemoveMaterial", RemoveMaterial),
			new LuaMethod("RemoveMaterialByIndex", RemoveMaterialByIndex),
			new LuaMethod("SetColor", SetColor),
			new LuaMethod("SetMaterialPropertyFloat", SetMaterialPropertyFloat),
			new LuaMethod("ChangeMainAlpha", ChangeMainAlpha),
			new LuaMethod("GGGEnableTransparent", GGGEnableTransparent),
			new LuaMethod("EnableTransparent", EnableTransparent),
			new LuaMethod("DisableTransparent", DisableTransparent),
			new LuaMethod("TriggerFloatPropertyLerpEvent", TriggerFloatPropertyLerpEvent),
			new LuaMethod("TriggerAlphaLerpEvent", TriggerAlphaLerpEvent),
			new LuaMethod("EnableKeyword", EnableKeyword),
			new LuaMethod("DisableKeyword", DisableKeyword),
			new LuaMethod("SetTexture", SetTexture),
			new LuaMethod("SetMaterialFloat", SetMaterialFloat),
			new LuaMethod("SetMaterialColor", SetMaterialColor),
			new LuaMethod("New", _CreateBGCUMaterialController),
			new LuaMethod("GetClassType", GetClassType)
		};
		// No fields or properties are exposed, so this array is empty and Lua reaches the
		// controller only through the methods above.
		LuaField[] fields = new LuaField[0];
		// Besides the class's own type, RegisterLib receives typeof(BGCUCompElement), so changing
		// the controller's hierarchy may also require changing this argument.
		LuaScriptMgr.RegisterLib(L, "BGCUMaterialController", typeof(BGCUMaterialController), reg, fields, typeof(BGCUCompElement));
	}

	/// <summary>
	/// MonoPInvokeCallback lets this static method be called back from native Lua code, which
	/// ahead-of-time compiled Mono builds require; every callback below carries it for the same
	/// reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGCUMaterialController(IntPtr L)
	{
		// New is called as a plain function, so no self is on the stack. Exactly one value, the
		// cache, is accepted, and any other count falls through to the error below.
		int num = LuaDLL.lua_gettop(L);
		if (num == 1)
		{
			// GetUnityObject reads stack slot 1 as a BGCUCompCache before the constructor receives
			// it.
			BGCUCompCache cache = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 1, typeof(BGCUCompCache));
			BGCUMaterialController obj = new BGCUMaterialController(cache);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// Raises a Lua error naming the method, and the 0 return means no values are pushed.
		LuaDLL.luaL_error(L, "invalid arguments to method: BGCUMaterialController.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Returns one value, the Type cached in classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		// Lua calls instance methods with colon syntax, so the single counted argument is the
		// controller itself. A mismatched count is rejected here before any object is fetched.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		// Returns 0 because nothing is pushed back to Lua; Reset, OnDisable, OnDestroy and
		// OnUpdate below follow the same pattern.
		bGCUMaterialController.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		bGCUMaterialController.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDisable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		bGCUMaterialController.OnDisable();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		bGCUMaterialController.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		// Wrapping OnUpdate means Lua code decides when each update step runs.
		bGCUMaterialController.OnUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SplitMaterialName(IntPtr L)
	{
		// SplitMaterialName is static, so the stack holds only its own arguments. One value
		// selects the single-string overload, and two values select the overload with
		// subStringIndex, e.g. SplitMaterialName(name, 2) from Lua gives num == 2.
		int num = LuaDLL.lua_gettop(L);
		if (num == 1)
		{
			string str = LuaScriptMgr.GetLuaString(L, 1);
			string str2 = BGCUMaterialController.SplitMaterialName(str);
			LuaScriptMgr.Push(L, str2);
			return 1;
		}
		if (num == 2)
		{
			string srcStr = LuaScriptMgr.GetLuaString(L, 1);
			// Lua numbers are doubles, and this cast truncates toward zero, so 2.9 becomes 2.
			// Every int argument in this file is converted the same way.
			int subStringIndex = (int)LuaScriptMgr.GetNumber(L, 2);
			string str3 = BGCUMaterialController.SplitMaterialName(srcStr, subStringIndex);
			LuaScriptMgr.Push(L, str3);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: BGCUMaterialController.SplitMaterialName");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMainMatTexture(IntPtr L)
	{
		// Expects the controller plus one index.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Texture mainMatTexture = bGCUMaterialController.GetMainMatTexture(index);
		LuaScriptMgr.Push(L, mainMatTexture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddMaterialsToMeshRender(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		UnityEngine.Material mat = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		bool b = bGCUMaterialController.AddMaterialsToMeshRender(mat);
		// Pushes the boolean returned by the controller, so the wrapper returns one value.
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isTransparent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		// Takes only the controller and pushes its boolean answer.
		bool b = bGCUMaterialController.isTransparent();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveMaterial(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		// Both RemoveMaterial overloads take three values, so the type of the second value chooses
		// between them. The string form is tested first, and a call matching neither pattern
		// reaches the error.
		if (num == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(BGCUMaterialController), typeof(string), typeof(bool)))
		{
			BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
			string matName = LuaScriptMgr.GetString(L, 2);
			// lua_toboolean treats only nil and false as false; CheckTypes has already required a
			// boolean in this slot.
			bool disableShaderKeywords = LuaDLL.lua_toboolean(L, 3);
			bool b = bGCUMaterialController.RemoveMaterial(matName, disableShaderKeywords);
			LuaScriptMgr.Push(L, b);
			return 1;
		}
		if (num == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(BGCUMaterialController), typeof(int), typeof(bool)))
		{
			BGCUMaterialController bGCUMaterialController2 = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
			// The types were already checked, so the raw lua_tonumber read is used here instead of
			// GetNumber.
			int index = (int)LuaDLL.lua_tonumber(L, 2);
			bool disableShaderKeywords2 = LuaDLL.lua_toboolean(L, 3);
			bool b2 = bGCUMaterialController2.RemoveMaterial(index, disableShaderKeywords2);
			LuaScriptMgr.Push(L, b2);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: BGCUMaterialController.RemoveMaterial");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveMaterialByIndex(IntPtr L)
	{
		// Unlike the index form of RemoveMaterial, this entry takes only the index and passes no
		// keyword flag.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		bool b = bGCUMaterialController.RemoveMaterialByIndex(index);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		// The int index and a Color read from slot 3 are forwarded to SetColor, which returns
		// nothing, so nothing is pushed.
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Color color = LuaScriptMgr.GetColor(L, 3);
		bGCUMaterialController.SetColor(index, color);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaterialPropertyFloat(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		// The int pattern is checked before the string pattern. A numeric second argument reaches
		// the name-ID overload and a string reaches the property-name overload.
		if (num == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(BGCUMaterialController), typeof(int), typeof(float)))
		{
			BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
			int propnameNameID = (int)LuaDLL.lua_tonumber(L, 2);
			// The double from Lua is narrowed to float, which can lose precision for values
			// needing more than float accuracy.
			float val = (float)LuaDLL.lua_tonumber(L, 3);
			bGCUMaterialController.SetMaterialPropertyFloat(propnameNameID, val);
			return 0;
		}
		if (num == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(BGCUMaterialController), typeof(string), typeof(float)))
		{
			BGCUMaterialController bGCUMaterialController2 = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
			string propertyName = LuaScriptMgr.GetString(L, 2);
			float val2 = (float)LuaDLL.lua_tonumber(L, 3);
			bGCUMaterialController2.SetMaterialPropertyFloat(propertyName, val2);
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: BGCUMaterialController.SetMaterialPropertyFloat");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeMainAlpha(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		// Self plus one number; the alpha is narrowed from double to float.
		float alpha = (float)LuaScriptMgr.GetNumber(L, 2);
		bGCUMaterialController.ChangeMainAlpha(alpha);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GGGEnableTransparent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		// Forwards to GGGEnableTransparent, which is registered as a separate entry from
		// EnableTransparent below.
		bGCUMaterialController.GGGEnableTransparent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableTransparent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		bGCUMaterialController.EnableTransparent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisableTransparent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		bGCUMaterialController.DisableTransparent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TriggerFloatPropertyLerpEvent(IntPtr L)
	{
		// Six values in order: controller, property ID, start value, end value, blend duration and
		// an int id. The order must match the Lua caller exactly, because values are read by
		// position.
		LuaScriptMgr.CheckArgsCount(L, 6);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		int propertyNameID = (int)LuaScriptMgr.GetNumber(L, 2);
		float from = (float)LuaScriptMgr.GetNumber(L, 3);
		float to = (float)LuaScriptMgr.GetNumber(L, 4);
		float blendDuration = (float)LuaScriptMgr.GetNumber(L, 5);
		int id = (int)LuaScriptMgr.GetNumber(L, 6);
		bGCUMaterialController.TriggerFloatPropertyLerpEvent(propertyNameID, from, to, blendDuration, id);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TriggerAlphaLerpEvent(IntPtr L)
	{
		// Four values in order: controller, start alpha, end alpha and id. Unlike the
		// float-property variant, this one takes no property ID or duration.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		float from = (float)LuaScriptMgr.GetNumber(L, 2);
		float to = (float)LuaScriptMgr.GetNumber(L, 3);
		int id = (int)LuaScriptMgr.GetNumber(L, 4);
		bGCUMaterialController.TriggerAlphaLerpEvent(from, to, id);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableKeyword(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		// The material comes from the caller rather than from the controller, and the keyword
		// string is read from slot 3.
		UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		string str = LuaScriptMgr.GetLuaString(L, 3);
		bGCUMaterialController.EnableKeyword(obj, str);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisableKeyword(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		// Same argument layout as EnableKeyword: controller, material, keyword string.
		UnityEngine.Material obj = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		string str = LuaScriptMgr.GetLuaString(L, 3);
		bGCUMaterialController.DisableKeyword(obj, str);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		// The texture property is identified by an int ID, and slot 3 must hold a Texture.
		int propertyNameID = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Texture newText = (UnityEngine.Texture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Texture));
		bGCUMaterialController.SetTexture(propertyNameID, newText);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaterialFloat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		int nameID = (int)LuaScriptMgr.GetNumber(L, 2);
		// This local num holds the float value to set and is unrelated to the stack-count num used
		// in the overloaded wrappers.
		float num = (float)LuaScriptMgr.GetNumber(L, 3);
		bGCUMaterialController.SetMaterialFloat(nameID, num);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMaterialColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMaterialController bGCUMaterialController = (BGCUMaterialController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUMaterialController");
		int nameID = (int)LuaScriptMgr.GetNumber(L, 2);
		// Mirrors SetMaterialFloat, but slot 3 is read as a Color.
		UnityEngine.Color color = LuaScriptMgr.GetColor(L, 3);
		bGCUMaterialController.SetMaterialColor(nameID, color);
		return 0;
	}
}
