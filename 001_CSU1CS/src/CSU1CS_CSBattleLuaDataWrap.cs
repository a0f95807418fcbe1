/*
 * Lua can reach these callbacks only after Register has run, since they are private and exposed
 * only through the method table passed to RegisterLib. Each callback reads its inputs from the Lua
 * stack, calls the CSBattleLuaData method of the same name and returns how many results it pushed.
 * New builds an instance, and InitPinLuaTable and GetMiscVal then expect that instance as self in
 * slot 1.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes CSU1CS.CSBattleLuaData to Lua for table setup and reading battle settings.
/// </summary>
public class CSU1CS_CSBattleLuaDataWrap
{
	private static Type classType = typeof(CSU1CS.CSBattleLuaData);

	public static void Register(IntPtr L)
	{
		LuaMethod[] LuaMethodLoadDefaultArgs = new LuaMethod[]
		{
			new LuaMethod("InitPinLuaTable", new LuaCSFunction(InitPinLuaTable)),
			new LuaMethod("GetMiscVal", new LuaCSFunction(GetMiscVal)),
			new LuaMethod("New", new LuaCSFunction(_CreateCSU1CS_CSBattleLuaData)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// No fields are exposed, so Lua reaches this type only through the four methods above.
		LuaField[] LuaFieldLoadDefaultArgs = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSBattleLuaData", typeof(CSU1CS.CSBattleLuaData), LuaMethodLoadDefaultArgs, LuaFieldLoadDefaultArgs, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSU1CS_CSBattleLuaData(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// Only a call with no arguments builds an instance; any argument sends the call to the
		// luaL_error below.
		if (count == 0)
		{
			CSU1CS.CSBattleLuaData obj = new CSU1CS.CSBattleLuaData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSBattleLuaData.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitPinLuaTable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleLuaData obj = (CSU1CS.CSBattleLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleLuaData");
		obj.InitPinLuaTable();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetMiscVal(IntPtr L)
	{
		// Two slots: the CSBattleLuaData as self, then the number for GetMiscVal.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleLuaData obj = (CSU1CS.CSBattleLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleLuaData");
		// The cast truncates toward zero, so a Lua 3.9 looks up 3 and -1.5 looks up -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetMiscVal(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
