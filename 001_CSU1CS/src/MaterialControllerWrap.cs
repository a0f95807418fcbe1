/*
 * Exposes the MaterialController component to Lua by registering a library table of C# callbacks
 * and two boolean properties under the name "MaterialController", with MonoBehaviour as its base
 * type. Each callback reads its arguments from the Lua stack, with the controller itself in slot
 * 1, calls the matching MaterialController member, and returns how many values it pushed back.
 * Most methods check for a fixed argument count that includes the controller. ChangeMaterial and
 * SetMaterialPropertyFloat instead pick an overload by inspecting argument types. Register must
 * run against a Lua state before any of these callbacks can be reached from scripts.
 */
using System;
using LuaInterface;

public class MaterialControllerWrap
{
	/// <summary>
	/// Builds the method table and the property table, each name being the key Lua scripts use, and
	/// hands both to RegisterLib along with the managed type and its base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// "New" maps to a callback that only raises an error, and "__eq" supplies the equality
		// metamethod, so scripts can neither build a controller nor compare two by reference
		// alone.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CacheMaterials", CacheMaterials),
			new LuaMethod("DestroyCacheMaterials", DestroyCacheMaterials),
			new LuaMethod("ChangeColor", ChangeColor),
			new LuaMethod("ChangeStandardColor", ChangeStandardColor),
			new LuaMethod("ChangeMainAlpha", ChangeMainAlpha),
			new LuaMethod("ChangeAlpha", ChangeAlpha),
			new LuaMethod("ChangeMainTexture", ChangeMainTexture),
			new LuaMethod("Reset", Reset),
			new LuaMethod("ChangeMaterial", ChangeMaterial),
			new LuaMethod("ChangeStandardMaterial", ChangeStandardMaterial),
			new LuaMethod("EnableTransparent", EnableTransparent),
			new LuaMethod("DisableTransparent", DisableTransparent),
			new LuaMethod("SetMaterialPropertyFloat", SetMaterialPropertyFloat),
			new LuaMethod("TriggerPropertyLerpEvent", TriggerPropertyLerpEvent),
			new LuaMethod("TriggerAlphaLerpEvent", TriggerAlphaLerpEvent),
			new LuaMethod("TriggerAlphaLerpWithOriginNoeepTraversal", TriggerAlphaLerpWithOriginNoeepTraversal),
			new LuaMethod("New", _CreateMaterialController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter and a setter, so both properties are readable and writable
		// from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("deepTraversal", get_deepTraversal, set_deepTraversal),
			new LuaField("includeSelf", get_includeSelf, set_includeSelf),
		};

		LuaScriptMgr.RegisterLib(L, "MaterialController", typeof(MaterialController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMaterialController(IntPtr L)
	{
		// Instances come from existing game objects, so a Lua call to New is reported as an error
		// instead of creating anything.
		LuaDLL.luaL_error(L, "MaterialController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object and returns 1, the count of values left on the Lua stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Static field initialisers run before any static method of the class is used, so GetClassType
	/// sees this value even though it is declared further down.
	/// </summary>
	static Type classType = typeof(MaterialController);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deepTraversal(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MaterialController obj = (MaterialController)o;

		if (obj == null)
		{
			// Slot 1 is what the script indexed: a table there means the member was looked up on
			// something other than a controller, while any other type is reported as indexing a
			// nil value.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name " + "deepTraversal");
			else
				LuaDLL.luaL_error(L, "attempt to index " + "deepTraversal" + " on a nil value");
		}

		LuaScriptMgr.Push(L, obj.deepTraversal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_includeSelf(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MaterialController obj = (MaterialController)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name " + "includeSelf");
			else
				LuaDLL.luaL_error(L, "attempt to index " + "includeSelf" + " on a nil value");
		}

		LuaScriptMgr.Push(L, obj.includeSelf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_deepTraversal(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MaterialController obj = (MaterialController)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name " + "deepTraversal");
			else
				LuaDLL.luaL_error(L, "attempt to index " + "deepTraversal" + " on a nil value");
		}

		// Slot 3 holds the new value; slot 2 is left unread because it carries the property key in
		// a field assignment.
		obj.deepTraversal = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_includeSelf(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MaterialController obj = (MaterialController)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name " + "includeSelf");
			else
				LuaDLL.luaL_error(L, "attempt to index " + "includeSelf" + " on a nil value");
		}

		obj.includeSelf = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CacheMaterials(IntPtr L)
	{
		// The expected count includes the controller in slot 1, so a script call such as
		// mc:CacheMaterials(true) supplies exactly 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		bool deepTraversal = LuaScriptMgr.GetBoolean(L, 2);
		obj.CacheMaterials(deepTraversal);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyCacheMaterials(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		obj.DestroyCacheMaterials();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		UnityEngine.Color color = LuaScriptMgr.GetColor(L, 2);
		obj.ChangeColor(color);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeStandardColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		// Lua numbers arrive as double and are narrowed to float, so very precise values lose
		// digits.
		float alpha = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeStandardColor(alpha);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMainAlpha(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		float alpha = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeMainAlpha(alpha);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeAlpha(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		float alpha = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeAlpha(alpha);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMainTexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		// The texture is fetched with its expected Unity type, and the result is cast to Texture2D
		// before being handed on.
		UnityEngine.Texture2D texture = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Texture2D));
		obj.ChangeMainTexture(texture);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMaterial(IntPtr L)
	{
		// lua_gettop returns the total number of arguments, counting the controller, and both
		// overloads below require exactly 2.
		int count = LuaDLL.lua_gettop(L);

		// The string overload is tested first, so an argument accepted by both checks goes to
		// ChangeMaterial(string); for example, mc:ChangeMaterial("Glow") takes this branch.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(MaterialController), typeof(string)))
		{
			MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
			string materialName = LuaScriptMgr.GetString(L, 2);
			obj.ChangeMaterial(materialName);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(MaterialController), typeof(UnityEngine.Material[])))
		{
			MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
			// The second argument is converted into a managed Material array before the array
			// overload is called.
			UnityEngine.Material[] materials = LuaScriptMgr.GetArrayObject<UnityEngine.Material>(L, 2);
			obj.ChangeMaterial(materials);
			return 0;
		}
		// Reached when the count is not 2 or neither type pattern matches, so the caller gets an
		// error naming the method.
		LuaDLL.luaL_error(L, "invalid arguments to method: MaterialController.ChangeMaterial");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeStandardMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		string type = LuaScriptMgr.GetLuaString(L, 2);
		obj.ChangeStandardMaterial(type);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableTransparent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		obj.EnableTransparent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisableTransparent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		obj.DisableTransparent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterialPropertyFloat(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Property names are tried before integer ids. When the string pattern does not match, a
		// numeric second argument falls through to the int branch.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(MaterialController), typeof(string), typeof(float)))
		{
			MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
			string s1 = LuaScriptMgr.GetString(L, 2);
			float f1 = (float)LuaDLL.lua_tonumber(L, 3);
			obj.SetMaterialPropertyFloat(s1, f1);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(MaterialController), typeof(int), typeof(float)))
		{
			MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
			// The cast truncates toward zero, so an id passed as 2.9 becomes 2 and -1.5 becomes
			// -1.
			int i1 = (int)LuaDLL.lua_tonumber(L, 2);
			float f1 = (float)LuaDLL.lua_tonumber(L, 3);
			obj.SetMaterialPropertyFloat(i1, f1);
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: MaterialController.SetMaterialPropertyFloat");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerPropertyLerpEvent(IntPtr L)
	{
		// Six slots are expected: the controller, then the property name, start, end, duration and
		// level.
		LuaScriptMgr.CheckArgsCount(L, 6);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		string propertyName = LuaScriptMgr.GetLuaString(L, 2);
		float start = (float)LuaScriptMgr.GetNumber(L, 3);
		float end = (float)LuaScriptMgr.GetNumber(L, 4);
		float duration = (float)LuaScriptMgr.GetNumber(L, 5);
		// The level is truncated like any double-to-int cast, so 1.8 arrives as 1.
		int level = (int)LuaScriptMgr.GetNumber(L, 6);
		obj.TriggerPropertyLerpEvent(propertyName, start, end, duration, level);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerAlphaLerpEvent(IntPtr L)
	{
		// Five slots are expected: the controller, then start, end, duration and level, all read
		// as numbers.
		LuaScriptMgr.CheckArgsCount(L, 5);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		float start = (float)LuaScriptMgr.GetNumber(L, 2);
		float end = (float)LuaScriptMgr.GetNumber(L, 3);
		float duration = (float)LuaScriptMgr.GetNumber(L, 4);
		int level = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.TriggerAlphaLerpEvent(start, end, duration, level);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerAlphaLerpWithOriginNoeepTraversal(IntPtr L)
	{
		// Four slots are expected: the controller, the disable flag, the duration and the level.
		LuaScriptMgr.CheckArgsCount(L, 4);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		bool disable = LuaScriptMgr.GetBoolean(L, 2);
		float duration = (float)LuaScriptMgr.GetNumber(L, 3);
		int level = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.TriggerAlphaLerpWithOriginNoeepTraversal(disable, duration, level);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast turns any value that is not a UnityEngine.Object into null, so two such
		// values compare as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded equality for Object, which also treats a destroyed object
		// as equal to null, rather than plain reference equality.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
