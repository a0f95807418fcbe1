/*
 * Binds CSU1CS.CSCLog to Lua. Register builds a table of method callbacks and two field accessors
 * and passes them to LuaScriptMgr.RegisterLib, after which each callback runs when a script uses
 * the matching name. Instance methods take the CSCLog object at stack index 1 and their arguments
 * after it, so scripts call them with colon syntax, and every checked argument count includes that
 * object slot. Each callback reads its arguments from the Lua stack, converts them, calls the
 * CSCLog member and pushes any result. The static classType field backs GetClassType.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for CSU1CS.CSCLog; every function follows the Lua C calling convention and
/// returns how many values it left on the stack.
/// </summary>
public class CSU1CS_CSCLogWrap
{
	public CSU1CS_CSCLogWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		// Each entry pairs the name a script uses with its callback; "New" maps to the constructor
		// wrapper and "GetClassType" to the classType field rather than to CSCLog members.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetConf", SetConf),
			new LuaMethod("SetLogLevel", SetLogLevel),
			new LuaMethod("EnableLog", EnableLog),
			new LuaMethod("OpenLog", OpenLog),
			new LuaMethod("CloseLog", CloseLog),
			new LuaMethod("GetLogMD5", GetLogMD5),
			new LuaMethod("LogBtl", LogBtl),
			new LuaMethod("LogBtlDetail", LogBtlDetail),
			new LuaMethod("SetCheckMode", SetCheckMode),
			new LuaMethod("GetCheckMode", GetCheckMode),
			new LuaMethod("GetCheckError", GetCheckError),
			new LuaMethod("ClearCheckInfoList", ClearCheckInfoList),
			new LuaMethod("ClearCheckError", ClearCheckError),
			new LuaMethod("AddCheckInfoResOne", AddCheckInfoResOne),
			new LuaMethod("PopCheckInfo", PopCheckInfo),
			new LuaMethod("GetCheckInfoListCount", GetCheckInfoListCount),
			new LuaMethod("New", _CreateCSU1CS_CSCLog),
			new LuaMethod("GetClassType", GetClassType)
		};

		// logFileName is read and written through the object at index 1, while s_OpenCSLog is
		// static, so its two accessors never look at that object.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("logFileName", get_logFileName, set_logFileName),
			new LuaField("s_OpenCSLog", get_s_OpenCSLog, set_s_OpenCSLog)
		};

		// Registers the table under the dotted name "CSU1CS.CSCLog" with object as base type,
		// so scripts see only the methods and two fields listed above.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSCLog", typeof(CSU1CS.CSCLog), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSCLog(IntPtr L)
	{
		// Only the zero-argument form is accepted: CSU1CS.CSCLog.New() called with dot syntax
		// passes nothing, whereas a colon call or any extra argument makes the count nonzero and
		// reaches the error below.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSU1CS.CSCLog obj = new CSU1CS.CSCLog();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so the return 0 after it
			// only gives C# a return path.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSCLog.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_logFileName(IntPtr L)
	{
		// As a field getter this receives the indexed object at index 1; if that slot does not
		// hold a CSCLog the result is null and one of two errors below is raised.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A plain Lua table at index 1 means the name was looked up on something that is not a
			// wrapped CSCLog, so the message reports an unknown member; any other type, such as
			// nil, gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name logFileName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index logFileName on a nil value");
			}
		}

		// Reached only with a non-null object, because either error above leaves the function.
		LuaScriptMgr.Push(L, obj.logFileName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_OpenCSLog(IntPtr L)
	{
		// The field is static, so index 1 is not read and the result is the same whichever object
		// or table the script indexed.
		LuaScriptMgr.Push(L, CSU1CS.CSCLog.s_OpenCSLog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_logFileName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name logFileName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index logFileName on a nil value");
			}
		}

		// In an assignment obj.logFileName = v the stack holds the object, then the member name,
		// then the value, which is why the value is read from index 3.
		obj.logFileName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_OpenCSLog(IntPtr L)
	{
		// Same stack layout as the instance setter: the value sits at index 3, and the object slot
		// is ignored because the field is static.
		CSU1CS.CSCLog.s_OpenCSLog = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetConf(IntPtr L)
	{
		// Two slots: the CSCLog at index 1 plus the config string; a dot call that leaves out the
		// object fails this count.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetConf(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLogLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		// The cast truncates the Lua number toward zero, so a level of 2.9 arrives as 2 and -1.5
		// as -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetLogLevel(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableLog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.EnableLog(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenLog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OpenLog(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseLog(IntPtr L)
	{
		// Only the object slot is expected; CloseLog takes no further arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		obj.CloseLog();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLogMD5(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		// The returned string is pushed as the single result of the Lua call.
		string o = obj.GetLogMD5();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogBtl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.LogBtl(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogBtlDetail(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.LogBtlDetail(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCheckMode(IntPtr L)
	{
		// Three slots: the object and two numbers, each truncated to int and passed in stack
		// order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetCheckMode(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCheckMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		int o = obj.GetCheckMode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCheckError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		string o = obj.GetCheckError();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCheckInfoList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		obj.ClearCheckInfoList();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCheckError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		obj.ClearCheckError();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCheckInfoResOne(IntPtr L)
	{
		// The int comes first at index 2 and the string at index 3, matching the parameter order
		// of AddCheckInfoResOne.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.AddCheckInfoResOne(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PopCheckInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		// The popped CSCInfoCheckData is pushed with PushValue, as the CSPoint2D results are in
		// the CSLuaUtil binding.
		CSU1CS.CSCInfoCheckData o = obj.PopCheckInfo();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCheckInfoListCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSCLog obj = (CSU1CS.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSCLog");
		// The count is pushed as a Lua number and is the only return value.
		int o = obj.GetCheckInfoListCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Static initialization finishes before GetClassType reads this field, so that callback always
	/// pushes the CSCLog type.
	/// </summary>
	private static Type classType = typeof(CSU1CS.CSCLog);
}
