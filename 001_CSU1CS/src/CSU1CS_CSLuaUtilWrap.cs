/*
 * Exposes the static helpers of CSU1CS.CSLuaUtil to Lua. Scripts call them with dot syntax and no
 * object slot, so each checked argument count is just the helper's own parameters. Each callback
 * converts its Lua arguments, calls the matching static method and pushes the results, returning
 * how many it pushed.
 */
using System;
using LuaInterface;

public class CSU1CS_CSLuaUtilWrap
{
	public CSU1CS_CSLuaUtilWrap()
	{
	}

	/// <summary>
	/// Registers the static helpers under the Lua name CSU1CS.CSLuaUtil with no fields and
	/// System.Object as the base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CalcGridPosByWorldPos", CalcGridPosByWorldPos),
			new LuaMethod("CalcWorldPosByGridPos", CalcWorldPosByGridPos),
			new LuaMethod("DetectLeakFullGC", DetectLeakFullGC),
			new LuaMethod("GetProcessInfo", GetProcessInfo),
			new LuaMethod("GetFileMD5", GetFileMD5),
			new LuaMethod("GetChessBoardIdxByWoldPos", GetChessBoardIdxByWoldPos),
			new LuaMethod("New", _CreateCSU1CS_CSLuaUtil),
			new LuaMethod("GetClassType", GetClassType),
		};
		LuaField[] fields = new LuaField[]
		{
		};
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSLuaUtil", typeof(CSU1CS.CSLuaUtil), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSLuaUtil(IntPtr L)
	{
		// Same zero-argument rule as the other New wrappers: any value on the stack leads to the
		// error below.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSU1CS.CSLuaUtil obj = new CSU1CS.CSLuaUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSLuaUtil.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcGridPosByWorldPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The point comes first and the int second; the cast truncates a fractional number toward
		// zero, so 3.8 becomes 3.
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSPoint2D o = CSU1CS.CSLuaUtil.CalcGridPosByWorldPos(arg0,arg1);
		// The resulting CSPoint2D is pushed with PushValue as the single return value.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcWorldPosByGridPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSPoint2D o = CSU1CS.CSLuaUtil.CalcWorldPosByGridPos(arg0,arg1);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DetectLeakFullGC(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		CSU1CS.CSLuaUtil.DetectLeakFullGC();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProcessInfo(IntPtr L)
	{
		// The count must be exactly four even though no argument is read; the four out values are
		// then pushed in order, so a Lua caller receives four numbers.
		LuaScriptMgr.CheckArgsCount(L, 4);
		double arg0;
		double arg1;
		double arg2;
		double arg3;
		CSU1CS.CSLuaUtil.GetProcessInfo(out arg0,out arg1,out arg2,out arg3);
		LuaScriptMgr.Push(L, arg0);
		LuaScriptMgr.Push(L, arg1);
		LuaScriptMgr.Push(L, arg2);
		LuaScriptMgr.Push(L, arg3);
		return 4;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileMD5(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The path string is passed straight to GetFileMD5, and the resulting string is pushed
		// back as one result.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = CSU1CS.CSLuaUtil.GetFileMD5(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChessBoardIdxByWoldPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		// Only the point is taken; the int index comes back as a Lua number.
		int o = CSU1CS.CSLuaUtil.GetChessBoardIdxByWoldPos(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


	static Type classType = typeof(CSU1CS.CSLuaUtil);
}
