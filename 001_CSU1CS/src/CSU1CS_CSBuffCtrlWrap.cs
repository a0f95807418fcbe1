/*
 * Lets Lua create a CSBuffCtrl and forwards each call to the method of the same name on that
 * instance. Buff type, layer and the other AddBuffLua ids cross from Lua as numbers truncated to
 * int. The ManualUpdate argument and the AddBuffLua finish time stay doubles. HasBuff and
 * GetBuffLayer push one result back, while the other calls push nothing.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for CSU1CS.CSBuffCtrl; each method reads self at stack index 1 and its arguments
/// from index 2 onward, then returns how many values it pushed.
/// </summary>
public class CSU1CS_CSBuffCtrlWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("ManualUpdate", ManualUpdate),
			new LuaMethod("AddBuffLua", AddBuffLua),
			new LuaMethod("RemoveBuff", RemoveBuff),
			new LuaMethod("RemoveBuffImmediately", RemoveBuffImmediately),
			new LuaMethod("ClearBuff", ClearBuff),
			new LuaMethod("HasBuff", HasBuff),
			new LuaMethod("GetBuffLayer", GetBuffLayer),
			new LuaMethod("New", _CreateCSU1CS_CSBuffCtrl),
			new LuaMethod("GetClassType", GetClassType)
		};
		LuaField[] fields = new LuaField[0];
		// Unlike the other bindings here, which pass object or null as the base type, this one
		// names CSBUCBase.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSBuffCtrl", typeof(CSU1CS.CSBuffCtrl), reg, fields, typeof(CSU1CS.CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSBuffCtrl(IntPtr L)
	{
		// Only a call with no arguments constructs an instance; any argument goes to the error
		// branch.
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			LuaScriptMgr.PushObject(L, new CSU1CS.CSBuffCtrl());
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSBuffCtrl.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, CSU1CS_CSBuffCtrlWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDestroy(IntPtr L)
	{
		// Only self is expected, and nothing is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBuffCtrl csbuffCtrl = (CSU1CS.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBuffCtrl");
		csbuffCtrl.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ManualUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBuffCtrl csbuffCtrl = (CSU1CS.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBuffCtrl");
		// Passed as a double with no truncation.
		double deltaTime = LuaScriptMgr.GetNumber(L, 2);
		csbuffCtrl.ManualUpdate(deltaTime);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddBuffLua(IntPtr L)
	{
		// Nine slots: self plus eight values in the order buffType, finishTime, layer, skillSlot,
		// skillCellID, buffDisappearOpID, skillElement, luaIDX. Only finishTime keeps its
		// fraction, so a Lua 2.5 passed as layer gives layer 2. The slot order must match the Lua
		// call exactly.
		LuaScriptMgr.CheckArgsCount(L, 9);
		CSU1CS.CSBuffCtrl csbuffCtrl = (CSU1CS.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBuffCtrl");
		int buffType = (int)LuaScriptMgr.GetNumber(L, 2);
		double finishTime = LuaScriptMgr.GetNumber(L, 3);
		int layer = (int)LuaScriptMgr.GetNumber(L, 4);
		int skillSlot = (int)LuaScriptMgr.GetNumber(L, 5);
		int skillCellID = (int)LuaScriptMgr.GetNumber(L, 6);
		int buffDisappearOpID = (int)LuaScriptMgr.GetNumber(L, 7);
		int skillElement = (int)LuaScriptMgr.GetNumber(L, 8);
		int luaIDX = (int)LuaScriptMgr.GetNumber(L, 9);
		csbuffCtrl.AddBuffLua(buffType, finishTime, layer, skillSlot, skillCellID, buffDisappearOpID, skillElement, luaIDX);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveBuff(IntPtr L)
	{
		// Three slots: self, the buff type, then the layer, both truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBuffCtrl csbuffCtrl = (CSU1CS.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBuffCtrl");
		int buffType = (int)LuaScriptMgr.GetNumber(L, 2);
		int layer = (int)LuaScriptMgr.GetNumber(L, 3);
		csbuffCtrl.RemoveBuff(buffType, layer);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveBuffImmediately(IntPtr L)
	{
		// Takes just the buff type, with no layer argument as RemoveBuff has.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBuffCtrl csbuffCtrl = (CSU1CS.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBuffCtrl");
		int buffType = (int)LuaScriptMgr.GetNumber(L, 2);
		csbuffCtrl.RemoveBuffImmediately(buffType);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBuffCtrl csbuffCtrl = (CSU1CS.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBuffCtrl");
		csbuffCtrl.ClearBuff();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBuffCtrl csbuffCtrl = (CSU1CS.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBuffCtrl");
		int buffType = (int)LuaScriptMgr.GetNumber(L, 2);
		// The bool result reaches Lua as a boolean.
		bool b = csbuffCtrl.HasBuff(buffType);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBuffLayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBuffCtrl csbuffCtrl = (CSU1CS.CSBuffCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBuffCtrl");
		int buffType = (int)LuaScriptMgr.GetNumber(L, 2);
		// The int from GetBuffLayer is pushed as a Lua number.
		int buffLayer = csbuffCtrl.GetBuffLayer(buffType);
		LuaScriptMgr.Push(L, buffLayer);
		return 1;
	}

	/// <summary>
	/// Read only by GetClassType.
	/// </summary>
	private static Type classType = typeof(CSU1CS.CSBuffCtrl);
}
