/*
 * Exposes CSCGGGGridPosCfg to Lua in the same shape as the CSCFixFunctionDesc wrapper. It offers a
 * zero-argument New, GetClassType, and a getter and setter each for GRID_ORG_POS and
 * UNIT_FIXED_POS_Y. Each of these callbacks resolves its receiver from stack slot 1 and raises a
 * Lua error when the receiver does not map to an object. GRID_ORG_POS moves as a CSPoint2D object,
 * and UNIT_FIXED_POS_Y moves as a plain number.
 */
using System;
using LuaInterface;

public class CSCGGGGridPosCfgWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCGGGGridPosCfg), 
			new LuaMethod("GetClassType", GetClassType), 
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("GRID_ORG_POS", get_GRID_ORG_POS, set_GRID_ORG_POS), 
			new LuaField("UNIT_FIXED_POS_Y", get_UNIT_FIXED_POS_Y, set_UNIT_FIXED_POS_Y), 
		};

		LuaScriptMgr.RegisterLib(L, "CSCGGGGridPosCfg", typeof(CSCGGGGridPosCfg), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCGGGGridPosCfg(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCGGGGridPosCfg obj = new CSCGGGGridPosCfg();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		return LuaDLL.luaL_error(L, "invalid arguments to method: CSCGGGGridPosCfg.New");
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Uses the same receiver check as the setters below. The two error texts separate a table
	/// receiver from any other value that is not a bound object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GRID_ORG_POS(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGGridPosCfg obj = (CSCGGGGridPosCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name GRID_ORG_POS");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index GRID_ORG_POS on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.GRID_ORG_POS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UNIT_FIXED_POS_Y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGGridPosCfg obj = (CSCGGGGridPosCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name UNIT_FIXED_POS_Y");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index UNIT_FIXED_POS_Y on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UNIT_FIXED_POS_Y);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GRID_ORG_POS(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGGridPosCfg obj = (CSCGGGGridPosCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name GRID_ORG_POS");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index GRID_ORG_POS on a nil value");
			}
		}

		// GetNetObject reads slot 3 with CSPoint2D as the expected type, and the result is cast to
		// CSPoint2D before it is stored. The new value comes from slot 3, leaving slot 2 unread.
		obj.GRID_ORG_POS = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UNIT_FIXED_POS_Y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGGridPosCfg obj = (CSCGGGGridPosCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name UNIT_FIXED_POS_Y");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index UNIT_FIXED_POS_Y on a nil value");
			}
		}

		// Assigned without a cast, unlike the int and float fields of CSCFixFunctionDesc, so this
		// wrapper truncates and narrows nothing. A value such as 0.35 is passed through as
		// GetNumber returns it.
		obj.UNIT_FIXED_POS_Y = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Initialised once with the type and returned by GetClassType.
	/// </summary>
	static Type classType = typeof(CSCGGGGridPosCfg);
}
