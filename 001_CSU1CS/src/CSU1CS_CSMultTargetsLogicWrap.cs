/*
 * Exposes CSU1CS.CSMultTargetsLogic to Lua. Register publishes a constructor, a class-type getter
 * and two array-returning methods under that dotted name, with CSBUCBase given as the base type.
 * Each callback reads its arguments off the Lua stack, calls the C# object and pushes the result.
 * It returns how many values it pushed.
 */
using System;
using LuaInterface;

public class CSU1CS_CSMultTargetsLogicWrap
{
	public CSU1CS_CSMultTargetsLogicWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] lsArray = new LuaMethod[]
		{
			new LuaMethod("GetMultTargetsArray", (LuaCSFunction)GetMultTargetsArray),
			new LuaMethod("GetMultTargetsIDArray", (LuaCSFunction)GetMultTargetsIDArray),
			new LuaMethod("New", (LuaCSFunction)_CreateCSU1CS_CSMultTargetsLogic),
			new LuaMethod("GetClassType", (LuaCSFunction)GetClassType)
		};
		LuaField[] lsArray2 = new LuaField[0];
		// Passes CSBUCBase as the base type; the empty field array registers no properties.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSMultTargetsLogic", typeof(CSU1CS.CSMultTargetsLogic), lsArray, lsArray2, typeof(CSU1CS.CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSMultTargetsLogic(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		// New accepts only a bare call with no arguments. Any argument reaches luaL_error, which
		// raises a Lua error, so the trailing return 0 is not reached.
		if (num == 0)
		{
			CSU1CS.CSMultTargetsLogic obj = new CSU1CS.CSMultTargetsLogic();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSMultTargetsLogic.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, CSU1CS_CSMultTargetsLogicWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMultTargetsArray(IntPtr L)
	{
		// Slot 1 is the object itself, as Lua's colon call syntax passes it, so one argument means
		// no extra parameters.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSMultTargetsLogic csmultTargetsLogic = (CSU1CS.CSMultTargetsLogic)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSMultTargetsLogic");
		CSU1CS.CSBattleUnit[] multTargetsArray = csmultTargetsLogic.GetMultTargetsArray();
		// The array is pushed as a single Lua value, which matches the return of 1.
		LuaScriptMgr.PushArray(L, multTargetsArray);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMultTargetsIDArray(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSMultTargetsLogic csmultTargetsLogic = (CSU1CS.CSMultTargetsLogic)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSMultTargetsLogic");
		int[] multTargetsIDArray = csmultTargetsLogic.GetMultTargetsIDArray();
		LuaScriptMgr.PushArray(L, multTargetsIDArray);
		return 1;
	}

	private static Type classType = typeof(CSU1CS.CSMultTargetsLogic);
}
