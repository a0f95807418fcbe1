/*
 * Lets Lua scripts read and write three float fields of a BattleCameraController and compare two
 * controllers. Register passes New, GetClassType and __eq, together with the field table, to
 * RegisterLib, with WELLANOMonoBehaviour as the base type. Getters and setters take the instance
 * from slot 1 and apply the same null guard, and setters read the new value from slot 3. New
 * builds nothing and only raises a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BattleCameraController: New and a getter and setter per field.
/// </summary>
public class BattleCameraControllerWrap
{
	private static Type classType = typeof(BattleCameraController);

	public static void Register(IntPtr L)
	{
		// Registering __eq makes == between two wrapped controllers in Lua call Lua_Eq.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBattleCameraController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("mAutoMoveWheelValue", get_mAutoMoveWheelValue, set_mAutoMoveWheelValue),
			new LuaField("zoomSpeedDamp", get_zoomSpeedDamp, set_zoomSpeedDamp),
			new LuaField("shakeAllowMinFPS", get_shakeAllowMinFPS, set_shakeAllowMinFPS),
		};

		LuaScriptMgr.RegisterLib(L, "BattleCameraController", typeof(BattleCameraController), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBattleCameraController(IntPtr L)
	{
		// Every call to New raises this error, so Lua cannot construct a controller through this
		// binding. In Lua's C API luaL_error does not return, so the return 0 is not reached after
		// it.
		LuaDLL.luaL_error(L, "BattleCameraController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mAutoMoveWheelValue(IntPtr L)
	{
		// Slot 1 is the controller being indexed. A null result leads to the table or nil error
		// below before obj is used.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController obj = (BattleCameraController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mAutoMoveWheelValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mAutoMoveWheelValue on a nil value");
			}
		}

		// The float field is pushed as one Lua number.
		LuaScriptMgr.Push(L, obj.mAutoMoveWheelValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mAutoMoveWheelValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController obj = (BattleCameraController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mAutoMoveWheelValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mAutoMoveWheelValue on a nil value");
			}
		}

		// GetNumber yields a double, and the cast rounds it to the nearest float. For example, 0.1
		// is stored as the float closest to 0.1, not exactly 0.1.
		obj.mAutoMoveWheelValue = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_zoomSpeedDamp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController obj = (BattleCameraController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name zoomSpeedDamp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index zoomSpeedDamp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.zoomSpeedDamp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_zoomSpeedDamp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController obj = (BattleCameraController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name zoomSpeedDamp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index zoomSpeedDamp on a nil value");
			}
		}

		// Same double-to-float rounding as mAutoMoveWheelValue, applied to zoomSpeedDamp.
		obj.zoomSpeedDamp = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_shakeAllowMinFPS(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController obj = (BattleCameraController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shakeAllowMinFPS");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shakeAllowMinFPS on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shakeAllowMinFPS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_shakeAllowMinFPS(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController obj = (BattleCameraController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shakeAllowMinFPS");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shakeAllowMinFPS on a nil value");
			}
		}

		// Same double-to-float rounding, applied to shakeAllowMinFPS.
		obj.shakeAllowMinFPS = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any slot value that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's == overload, so a destroyed controller compares equal to null.
		// Two values that are not Objects both become null and compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
