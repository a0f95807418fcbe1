/*
 * Exposes a CSU1CS.CSSkillInstPool object to Lua scripts by registering a table of static
 * callbacks under the name "CSU1CS.CSSkillInstPool". Each callback follows the same path: check
 * the Lua argument count, take the C# instance from the first stack slot, convert the remaining
 * slots to C# values, call the matching instance method, and push any result back. The callback's
 * return value is the number of results left on the Lua stack, so methods with a result return 1
 * and void methods return 0. Register must run against a Lua state before scripts can call any of
 * these names.
 */
using System;
using LuaInterface;

public class CSU1CS_CSSkillInstPoolWrap
{
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua scripts will call with the static callback that serves it;
		// "New" maps to the constructor wrapper rather than an instance method.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("GetManualSkillID", GetManualSkillID),
			new LuaMethod("GetManualSkillCD", GetManualSkillCD),
			new LuaMethod("SetSkillProperty", SetSkillProperty),
			new LuaMethod("BeginSkillLua", BeginSkillLua),
			new LuaMethod("IsSkillBan", IsSkillBan),
			new LuaMethod("NoticeTriggerAISkill", NoticeTriggerAISkill),
			new LuaMethod("IsTargetInRange", IsTargetInRange),
			new LuaMethod("ManualUpdate", ManualUpdate),
			new LuaMethod("CastBestSkill", CastBestSkill),
			new LuaMethod("OnMessage", OnMessage),
			new LuaMethod("NoticeTriggerSkill", NoticeTriggerSkill),
			new LuaMethod("OnBreak", OnBreak),
			new LuaMethod("BreakAll", BreakAll),
			new LuaMethod("BreakOtherSkill", BreakOtherSkill),
			new LuaMethod("SkillMappingStart", SkillMappingStart),
			new LuaMethod("SkillMappingStop", SkillMappingStop),
			new LuaMethod("New", _CreateCSU1CS_CSSkillInstPool),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exposed, so an empty array is passed.
		LuaField[] fields = new LuaField[0];

		// CSBUCBase is passed as the parent type of the registered library, alongside the method
		// table and the empty field list.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSSkillInstPool", typeof(CSU1CS.CSSkillInstPool), reg, fields, typeof(CSU1CS.CSBUCBase));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method so it can be handed to native Lua as a callback
	/// under ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSSkillInstPool(IntPtr L)
	{
		// lua_gettop reports how many arguments the script passed, for example
		// CSSkillInstPool.New() gives 0 and New(5) gives 1.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSU1CS.CSSkillInstPool obj = new CSU1CS.CSSkillInstPool();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any argument count other than zero is rejected here; luaL_error raises a Lua error
			// in the calling script.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSSkillInstPool.New");
			return 0;
		}
	}

	/// <summary>
	/// The Type is looked up once and cached for every GetClassType call.
	/// </summary>
	private static Type classType = typeof(CSU1CS.CSSkillInstPool);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetManualSkillID(IntPtr L)
	{
		// The expected count includes the instance itself at slot 1, so 1 means no explicit
		// arguments, as in pool:GetManualSkillID() called with colon syntax.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		int o = obj.GetManualSkillID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetManualSkillCD(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		// The cooldown comes back as a double and is pushed unchanged as a Lua number.
		double o = obj.GetManualSkillCD();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkillProperty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		// GetNumber yields a double, and the int cast truncates toward zero, so 3.9 becomes 3 and
		// -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetSkillProperty(arg0, arg1);
		// Returning 0 tells Lua the call produced no results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginSkillLua(IntPtr L)
	{
		// Five slots means the instance, two values truncated to int and two doubles passed
		// through with their fractions intact.
		LuaScriptMgr.CheckArgsCount(L, 5);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		double arg3 = LuaScriptMgr.GetNumber(L, 5);
		obj.BeginSkillLua(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSkillBan(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		// The second argument must be a CSCSkillSDesc object rather than a number.
		CSCSkillSDesc arg0 = (CSCSkillSDesc)LuaScriptMgr.GetNetObject(L, 2, typeof(CSCSkillSDesc));
		bool o = obj.IsSkillBan(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NoticeTriggerAISkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.NoticeTriggerAISkill(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTargetInRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSBattleUnit arg1 = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSBattleUnit));
		// The last argument is read as a Lua boolean and passed straight to the range check with
		// the distance and target unit.
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		bool o = obj.IsTargetInRange(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ManualUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		// The single numeric argument reaches ManualUpdate as a double, without truncation.
		obj.ManualUpdate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CastBestSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		// The bool result is pushed as a Lua boolean, so scripts can test it directly.
		bool o = obj.CastBestSkill();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Both values are truncated to int before being passed on, as in SetSkillProperty.
		obj.OnMessage(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NoticeTriggerSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.NoticeTriggerSkill(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBreak(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnBreak(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BreakAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		// BreakAll takes no arguments beyond the instance, hence the count of 1.
		obj.BreakAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BreakOtherSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		// The argument is read as a CSBUCSkillInst object and handed to BreakOtherSkill.
		CSU1CS.CSBUCSkillInst arg0 = (CSU1CS.CSBUCSkillInst)LuaScriptMgr.GetNetObject(L, 2, typeof(CSU1CS.CSBUCSkillInst));
		obj.BreakOtherSkill(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillMappingStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Start takes two truncated ints while SkillMappingStop below takes one, so the two calls
		// need different argument counts.
		obj.SkillMappingStart(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillMappingStop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSkillInstPool obj = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSkillInstPool");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SkillMappingStop(arg0);
		return 0;
	}
}
