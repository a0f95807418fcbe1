/*
 * Gives Lua a CSCInfoChecker built by New with no arguments, then forwards each call to the
 * checker method of the same name. AddCheckInfoResOne, SetCheckError, SetCheckMode and CheckInfo
 * send values in. GetCheckMode, GetCheckError, PopCheckInfo and GetCheckInfoListCount push one
 * result back. Each callback first checks its exact argument count, with self counted as the first
 * slot.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for CSU1CS.CSCInfoChecker, covering check mode, check error and a list of check
/// results that Lua can add to, pop from, count and clear.
/// </summary>
public class CSU1CS_CSCInfoCheckerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("SetCheckMode", SetCheckMode),
			new LuaMethod("GetCheckMode", GetCheckMode),
			new LuaMethod("SetCheckError", SetCheckError),
			new LuaMethod("GetCheckError", GetCheckError),
			new LuaMethod("ClearCheckError", ClearCheckError),
			new LuaMethod("CheckInfo", CheckInfo),
			new LuaMethod("AddCheckInfoResOne", AddCheckInfoResOne),
			new LuaMethod("PopCheckInfo", PopCheckInfo),
			new LuaMethod("GetCheckInfoListCount", GetCheckInfoListCount),
			new LuaMethod("ClearCheckInfoList", ClearCheckInfoList),
			new LuaMethod("New", _CreateCSU1CS_CSCInfoChecker),
			new LuaMethod("GetClassType", GetClassType)
		};
		LuaField[] fields = new LuaField[0];
		// No fields are exposed.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSCInfoChecker", typeof(CSU1CS.CSCInfoChecker), reg, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSCInfoChecker(IntPtr L)
	{
		// Any argument to New sends the call to the luaL_error branch.
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			LuaScriptMgr.PushObject(L, new CSU1CS.CSCInfoChecker());
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSCInfoChecker.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, CSU1CS_CSCInfoCheckerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCheckMode(IntPtr L)
	{
		// Three slots: self, then state and mode, each truncated to int, for example 1.8 becomes
		// 1.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSCInfoChecker csCInfoChecker = (CSU1CS.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCInfoChecker");
		int state = (int)LuaScriptMgr.GetNumber(L, 2);
		int mode = (int)LuaScriptMgr.GetNumber(L, 3);
		csCInfoChecker.SetCheckMode(state, mode);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCheckMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCInfoChecker csCInfoChecker = (CSU1CS.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCInfoChecker");
		int checkMode = csCInfoChecker.GetCheckMode();
		LuaScriptMgr.Push(L, checkMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCheckError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSCInfoChecker csCInfoChecker = (CSU1CS.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCInfoChecker");
		CSU1CS.CSCInfoCheckData csCInfoCheckData = (CSU1CS.CSCInfoCheckData)LuaScriptMgr.GetNetObject(L, 2, typeof(CSU1CS.CSCInfoCheckData));
		// Slots 2 and 3 are both read as CSCInfoCheckData values, with GetNetObject given that
		// type. They are passed to SetCheckError in slot order.
		CSU1CS.CSCInfoCheckData info = (CSU1CS.CSCInfoCheckData)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSCInfoCheckData));
		csCInfoChecker.SetCheckError(csCInfoCheckData, info);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCheckError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCInfoChecker csCInfoChecker = (CSU1CS.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCInfoChecker");
		// The string result is pushed with Push.
		string checkError = csCInfoChecker.GetCheckError();
		LuaScriptMgr.Push(L, checkError);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearCheckError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCInfoChecker csCInfoChecker = (CSU1CS.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCInfoChecker");
		csCInfoChecker.ClearCheckError();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSCInfoChecker csCInfoChecker = (CSU1CS.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCInfoChecker");
		// Slot 2 is read with GetLuaString and passed to CheckInfo. Nothing is pushed back.
		string s1 = LuaScriptMgr.GetLuaString(L, 2);
		csCInfoChecker.CheckInfo(s1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddCheckInfoResOne(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSCInfoChecker csCInfoChecker = (CSU1CS.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCInfoChecker");
		// The index is truncated to int, and the string comes from slot 3. Both are handed to
		// AddCheckInfoResOne in that order.
		int checkIdx = (int)LuaScriptMgr.GetNumber(L, 2);
		string checkString = LuaScriptMgr.GetLuaString(L, 3);
		csCInfoChecker.AddCheckInfoResOne(checkIdx, checkString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PopCheckInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCInfoChecker csCInfoChecker = (CSU1CS.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCInfoChecker");
		CSU1CS.CSCInfoCheckData value = csCInfoChecker.PopCheckInfo();
		// The CSCInfoCheckData result is pushed with PushValue, the same call New uses.
		LuaScriptMgr.PushValue(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCheckInfoListCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCInfoChecker csCInfoChecker = (CSU1CS.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCInfoChecker");
		// Lua can read this count to decide how many PopCheckInfo calls to make.
		int checkInfoListCount = csCInfoChecker.GetCheckInfoListCount();
		LuaScriptMgr.Push(L, checkInfoListCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearCheckInfoList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCInfoChecker csCInfoChecker = (CSU1CS.CSCInfoChecker)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCInfoChecker");
		// Clears the list through the checker. It takes no argument besides self.
		csCInfoChecker.ClearCheckInfoList();
		return 0;
	}

	/// <summary>
	/// Read only by GetClassType.
	/// </summary>
	private static Type classType = typeof(CSU1CS.CSCInfoChecker);
}
