/*
 * Exposes DeviceScore to Lua as the table WELLANOPerformTestUtil.DeviceScore. New builds an
 * instance from four arguments, and each of the four fields gets a getter and a setter. Every
 * getter and setter reads the instance from stack slot 1, raises a Lua error if there is none,
 * then pushes or assigns the field. The three int fields cross from Lua as numbers and are
 * truncated on the way in, while pipeType is read as a PipeType object rather than as a number.
 * Register must run on the Lua state before scripts use the table.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WELLANOPerformTestUtil.DeviceScore: New and a getter and setter per field.
/// </summary>
public class WELLANOPerformTestUtil_DeviceScoreWrap
{
	private static Type classType = typeof(WELLANOPerformTestUtil.DeviceScore);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateDeviceScore),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("cpuScore", get_cpuScore, set_cpuScore),
			new LuaField("gpuScore", get_gpuScore, set_gpuScore),
			new LuaField("pipeType", get_pipeType, set_pipeType),
			new LuaField("memoryMB", get_memoryMB, set_memoryMB),
		};

		LuaScriptMgr.RegisterLib(L, "WELLANOPerformTestUtil.DeviceScore", typeof(WELLANOPerformTestUtil.DeviceScore), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateDeviceScore(IntPtr L)
	{
		// New takes exactly four arguments in constructor order (cpuScore, gpuScore, pipeType,
		// memoryMB); any other count is a Lua error.
		LuaScriptMgr.CheckArgsCount(L, 4);
		// The (int) casts truncate toward zero, so New(1500.9, 800, t, 3072.5) stores 1500, 800
		// and 3072.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The third argument is fetched as a PipeType object through GetNetObject, not read as a
		// number, and then cast to the enum.
		WELLANOPerformTestUtil.DeviceScore.PipeType arg2 = (WELLANOPerformTestUtil.DeviceScore.PipeType)LuaScriptMgr.GetNetObject(L, 3, typeof(WELLANOPerformTestUtil.DeviceScore.PipeType));
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		WELLANOPerformTestUtil.DeviceScore o = new WELLANOPerformTestUtil.DeviceScore(arg0, arg1, arg2, arg3);
		// One result, the new instance, is left on the Lua stack for the caller.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cpuScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

		// A missing instance is reported in two ways: a Lua table in slot 1 gives "unknown member
		// name", and anything else, nil included, gives the nil-index message. luaL_error does not
		// return normally, so the field read below is reached only with a real instance.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cpuScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cpuScore on a nil value");
			}
		}

		// The int is pushed as a Lua number, and the 1 returned tells Lua one value was pushed.
		LuaScriptMgr.Push(L, obj.cpuScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cpuScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cpuScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cpuScore on a nil value");
			}
		}

		// The new value sits in slot 3, after the object in slot 1 and the field name in slot 2,
		// as in a __newindex call. It is truncated toward zero, so 2.9 is stored as 2 and -2.9 as
		// -2.
		obj.cpuScore = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gpuScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gpuScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gpuScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.gpuScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gpuScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gpuScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gpuScore on a nil value");
			}
		}

		obj.gpuScore = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pipeType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pipeType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pipeType on a nil value");
			}
		}

		// Returns the enum value itself; the same kind of value is what set_pipeType and New read
		// back.
		LuaScriptMgr.Push(L, obj.pipeType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pipeType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pipeType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pipeType on a nil value");
			}
		}

		// Follows the same slot-3 rule as the int setters, but the value is read as a PipeType
		// object rather than a number.
		obj.pipeType = (WELLANOPerformTestUtil.DeviceScore.PipeType)LuaScriptMgr.GetNetObject(L, 3, typeof(WELLANOPerformTestUtil.DeviceScore.PipeType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_memoryMB(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name memoryMB");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index memoryMB on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.memoryMB);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_memoryMB(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name memoryMB");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index memoryMB on a nil value");
			}
		}

		// Megabytes are kept as a whole number, so a Lua value of 3072.75 is stored as 3072.
		obj.memoryMB = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
