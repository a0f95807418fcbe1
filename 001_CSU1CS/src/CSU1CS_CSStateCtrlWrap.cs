/*
 * Binds CSU1CS.CSStateCtrl to Lua with CSBUCBase registered as its base type. The instance
 * callbacks take the controller at index 1 and their arguments after it, while
 * SpecialStateID2SpecialStateBuff is static and takes only its id. Each callback checks the exact
 * count, converts numbers with truncating int casts (gameTime stays a double), calls the
 * controller and pushes any bool or int result.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes CSU1CS.CSStateCtrl to Lua with methods only; it has no fields, and CSBUCBase is
/// registered as its base type.
/// </summary>
public class CSU1CS_CSStateCtrlWrap
{
	private static Type classType = typeof(CSU1CS.CSStateCtrl);

	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[9];
		array[0] = new LuaMethod("HasState", HasState);
		array[1] = new LuaMethod("SetSimpleState", SetSimpleState);
		array[2] = new LuaMethod("RemoveSimpleState", RemoveSimpleState);
		array[3] = new LuaMethod("HasSimpleState", HasSimpleState);
		array[4] = new LuaMethod("SpecialStateID2SpecialStateBuff", SpecialStateID2SpecialStateBuff);
		array[5] = new LuaMethod("GetSpecialStateData", GetSpecialStateData);
		array[6] = new LuaMethod("TriggerSpecialState", TriggerSpecialState);
		array[7] = new LuaMethod("New", _CreateCSU1CS_CSStateCtrl);
		array[8] = new LuaMethod("GetClassType", GetClassType);
		LuaMethod[] regs = array;
		// No fields are registered, so scripts reach the controller only through the methods
		// above.
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSStateCtrl", typeof(CSU1CS.CSStateCtrl), regs, fields, typeof(CSU1CS.CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSStateCtrl(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		// Only the zero-argument form builds a controller; any argument leads to the error below.
		if (num == 0)
		{
			CSU1CS.CSStateCtrl obj = new CSU1CS.CSStateCtrl();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSStateCtrl.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSStateCtrl cSStateCtrl = (CSU1CS.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSStateCtrl");
		int stateID = (int)LuaScriptMgr.GetNumber(L, 2);
		// The bool result is pushed as a Lua boolean, the single return value.
		bool obj = cSStateCtrl.HasState(stateID);
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSimpleState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSStateCtrl cSStateCtrl = (CSU1CS.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSStateCtrl");
		int stateID = (int)LuaScriptMgr.GetNumber(L, 2);
		cSStateCtrl.SetSimpleState(stateID);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveSimpleState(IntPtr L)
	{
		// Three slots: the controller, the state id, and the addBuff flag read as a Lua boolean.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSStateCtrl cSStateCtrl = (CSU1CS.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSStateCtrl");
		int stateID = (int)LuaScriptMgr.GetNumber(L, 2);
		bool addBuff = LuaScriptMgr.GetBoolean(L, 3);
		cSStateCtrl.RemoveSimpleState(stateID, addBuff);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasSimpleState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSStateCtrl cSStateCtrl = (CSU1CS.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSStateCtrl");
		int stateID = (int)LuaScriptMgr.GetNumber(L, 2);
		bool v = cSStateCtrl.HasSimpleState(stateID);
		LuaScriptMgr.Push(L, v);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SpecialStateID2SpecialStateBuff(IntPtr L)
	{
		// One slot and no object: this static method is called with dot syntax, and a colon call
		// would add a slot and fail the count.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int specialID = (int)LuaScriptMgr.GetNumber(L, 1);
		int v = CSU1CS.CSStateCtrl.SpecialStateID2SpecialStateBuff(specialID);
		LuaScriptMgr.Push(L, v);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpecialStateData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSStateCtrl cSStateCtrl = (CSU1CS.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSStateCtrl");
		int specialID = (int)LuaScriptMgr.GetNumber(L, 2);
		// Both values are truncated to int and passed in the order they sit on the stack.
		int num = (int)LuaScriptMgr.GetNumber(L, 3);
		int specialStateData = cSStateCtrl.GetSpecialStateData(specialID, num);
		LuaScriptMgr.Push(L, specialStateData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TriggerSpecialState(IntPtr L)
	{
		// Six slots: the controller, then specialID, gameTime, the battle object, coordType and
		// the flags.
		LuaScriptMgr.CheckArgsCount(L, 6);
		CSU1CS.CSStateCtrl cSStateCtrl = (CSU1CS.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSStateCtrl");
		int specialID = (int)LuaScriptMgr.GetNumber(L, 2);
		// gameTime keeps its fraction, unlike the ints around it, so 12.5 stays 12.5 while a
		// specialID of 12.5 would become 12.
		double gameTime = LuaScriptMgr.GetNumber(L, 3);
		// The battle object at index 4 is fetched by the type CSBattleObj, not as self.
		CSU1CS.CSBattleObj me = (CSU1CS.CSBattleObj)LuaScriptMgr.GetNetObject(L, 4, typeof(CSU1CS.CSBattleObj));
		int coordType = (int)LuaScriptMgr.GetNumber(L, 5);
		int specialStateCtrlFlags = (int)LuaScriptMgr.GetNumber(L, 6);
		cSStateCtrl.TriggerSpecialState(specialID, gameTime, me, coordType, specialStateCtrlFlags);
		return 0;
	}
}
