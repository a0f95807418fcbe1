/*
 * Exposes the static LuaUIUtil to Lua: Register builds one list of named callbacks and one of
 * read-only field getters and hands both to LuaScriptMgr.RegisterLib under the name "LuaUIUtil".
 * Each callback reads its arguments from the Lua stack by 1-based position, calls the C# member,
 * pushes any result and returns how many values it pushed, which is the Lua C function convention.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for LuaUIUtil: its methods and a getter and setter per field.
/// </summary>
public class LuaUIUtilWrap
{
	private static Type classType = typeof(LuaUIUtil);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetLinearInterpWithPCMobile", GetLinearInterpWithPCMobile),
			new LuaMethod("New", _CreateLuaUIUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("AspectLow", get_AspectLow, null),
			new LuaField("AspectHigh", get_AspectHigh, null),
		};

		LuaScriptMgr.RegisterLib(L, "LuaUIUtil", typeof(LuaUIUtil), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaUIUtil(IntPtr L)
	{
		LuaDLL.luaL_error(L, "LuaUIUtil class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AspectLow(IntPtr L)
	{
		LuaScriptMgr.Push(L, LuaUIUtil.AspectLow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AspectHigh(IntPtr L)
	{
		LuaScriptMgr.Push(L, LuaUIUtil.AspectHigh);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLinearInterpWithPCMobile(IntPtr L)
	{
		// Slots 1 to 4 map in order to pcLow, pcHigh, mobileLow and mobileHigh, and the single
		// Vector3 result is pushed, hence return 1.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 4);
		UnityEngine.Vector3 o = LuaUIUtil.GetLinearInterpWithPCMobile(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
