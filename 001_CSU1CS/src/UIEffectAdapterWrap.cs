/*
 * Exposes the UIEffectAdapter component to Lua. Register builds a method table and a field table
 * and passes both to LuaScriptMgr.RegisterLib under the name "UIEffectAdapter", with
 * WELLANOMonoBehaviour as the base type. Each callback reads its arguments from the Lua stack,
 * calls into the component and returns the number of values it pushed back. Field getters and
 * setters find the component at stack index 1.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UIEffectAdapter: its methods and a getter and setter per field.
/// </summary>
public class UIEffectAdapterWrap
{
	private static Type classType = typeof(UIEffectAdapter);

	public static void Register(IntPtr L)
	{
		// "New" maps to a callback that raises a Lua error, so Lua can't construct this component.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("ApplyAdjustParticleSize", ApplyAdjustParticleSize),
			new LuaMethod("DynamicScaleParticleSize", DynamicScaleParticleSize),
			new LuaMethod("New", _CreateUIEffectAdapter),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field pairs a getter and a setter, so Lua can both read and assign designRatioW and
		// designRatioH.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("designRatioW", get_designRatioW, set_designRatioW),
			new LuaField("designRatioH", get_designRatioH, set_designRatioH),
		};

		LuaScriptMgr.RegisterLib(L, "UIEffectAdapter", typeof(UIEffectAdapter), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIEffectAdapter(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIEffectAdapter class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type, so Lua gets the C# type itself, not an instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_designRatioW(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEffectAdapter obj = (UIEffectAdapter)o;

		// No component at index 1: a Lua table means the member name is unknown to it, anything
		// else is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name designRatioW");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index designRatioW on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.designRatioW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_designRatioW(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEffectAdapter obj = (UIEffectAdapter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name designRatioW");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index designRatioW on a nil value");
			}
		}

		// The new value is read from index 3, after the object and the key. The (int) cast
		// truncates toward zero, so 2.7 is stored as 2.
		obj.designRatioW = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_designRatioH(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEffectAdapter obj = (UIEffectAdapter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name designRatioH");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index designRatioH on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.designRatioH);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_designRatioH(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEffectAdapter obj = (UIEffectAdapter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name designRatioH");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index designRatioH on a nil value");
			}
		}

		obj.designRatioH = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ApplyAdjustParticleSize(IntPtr L)
	{
		// Three values: self plus the float and the bool.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIEffectAdapter obj = (UIEffectAdapter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEffectAdapter");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.ApplyAdjustParticleSize(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DynamicScaleParticleSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIEffectAdapter obj = (UIEffectAdapter)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEffectAdapter");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.DynamicScaleParticleSize(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Values that aren't UnityEngine.Object become null with "as", so two such values compare
		// equal. Unity's == also treats a destroyed object as equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
