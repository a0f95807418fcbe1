/*
 * Exposes CSSkillInstPool to Lua. Register builds a table that maps names to static callbacks and
 * passes it to LuaScriptMgr.RegisterLib under "MELVAREX.CSSkillInstPool". Lua then calls each
 * callback with a raw state pointer. Each instance callback works in the same order: it checks how
 * many values are on the stack, reads the pool from slot 1 as self, converts the remaining slots
 * into typed arguments, calls the pool method of the same name, and pushes any result. The int
 * each callback returns is how many values it left on the stack for the Lua caller. That is 1 for
 * methods that push a result and 0 for void ones. The only state shared across calls is the cached
 * classType.
 */
using System;
using MELVAREX;
using LuaInterface;

public class MELVAREX_CSSkillInstPoolWrap
{
	/// <summary>
	/// Evaluated once. GetClassType pushes this same Type object on every call.
	/// </summary>
	private static Type classType = typeof(CSSkillInstPool);

	/// <summary>
	/// Must run before any Lua code uses MELVAREX.CSSkillInstPool. The strings below are the names
	/// Lua scripts call, so renaming one breaks those scripts even though the C# target it points
	/// to can change freely.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("GetManualSkillID", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.GetManualSkillID)),
			new LuaMethod("GetManualSkillCD", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.GetManualSkillCD)),
			new LuaMethod("SetSkillProperty", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.SetSkillProperty)),
			new LuaMethod("BeginSkillLua", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.BeginSkillLua)),
			new LuaMethod("IsSkillBan", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.IsSkillBan)),
			new LuaMethod("NoticeTriggerAISkill", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.NoticeTriggerAISkill)),
			new LuaMethod("IsTargetInRange", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.IsTargetInRange)),
			new LuaMethod("ManualUpdate", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.ManualUpdate)),
			new LuaMethod("CastBestSkill", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.CastBestSkill)),
			new LuaMethod("OnMessage", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.OnMessage)),
			new LuaMethod("NoticeTriggerSkill", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.NoticeTriggerSkill)),
			new LuaMethod("OnBreak", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.OnBreak)),
			new LuaMethod("BreakAll", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.BreakAll)),
			new LuaMethod("BreakOtherSkill", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.BreakOtherSkill)),
			new LuaMethod("SkillMappingStart", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.SkillMappingStart)),
			new LuaMethod("SkillMappingStop", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.SkillMappingStop)),
			new LuaMethod("GetSkillInstByInstID", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.GetSkillInstByInstID)),
			new LuaMethod("New", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap._CreateMELVAREX_CSSkillInstPool)),
			new LuaMethod("GetClassType", new LuaCSFunction(MELVAREX_CSSkillInstPoolWrap.GetClassType))
		};
		// No fields or properties are exposed. Lua can reach the pool's state only through the
		// methods above.
		LuaField[] fields = new LuaField[0];
		// The last argument gives CSBUCBase as the base type, next to this method table and the
		// empty field list.
		LuaScriptMgr.RegisterLib(L, "MELVAREX.CSSkillInstPool", typeof(CSSkillInstPool), array, fields, typeof(CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMELVAREX_CSSkillInstPool(IntPtr L)
	{
		// New accepts only an empty stack. MELVAREX.CSSkillInstPool.New() pushes one new pool and
		// returns 1. Passing any argument at all takes the error branch.
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		if (num == 0)
		{
			CSSkillInstPool o = new CSSkillInstPool();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			// Reports a Lua error naming the method, and the branch returns 0 pushed values.
			LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSSkillInstPool.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Ignores any arguments and pushes the cached Type as the single result.
		LuaScriptMgr.Push(L, MELVAREX_CSSkillInstPoolWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetManualSkillID(IntPtr L)
	{
		// From Lua this is called as pool:GetManualSkillID(). The colon syntax puts the pool in
		// slot 1, so the one counted argument is self. GetNetObjectSelf fetches it using the
		// registered type name.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		int manualSkillID = @object.GetManualSkillID();
		LuaScriptMgr.Push(L, manualSkillID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetManualSkillCD(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		// The cooldown stays a double, so fractional values reach Lua unchanged.
		double manualSkillCD = @object.GetManualSkillCD();
		LuaScriptMgr.Push(L, manualSkillCD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSkillProperty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		// Lua numbers arrive as double, and the cast to int truncates toward zero. A skill id of
		// 12.9 becomes 12, so callers should pass whole numbers.
		int skillID = (int)LuaScriptMgr.GetNumber(L, 2);
		int property = (int)LuaScriptMgr.GetNumber(L, 3);
		@object.SetSkillProperty(skillID, property);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BeginSkillLua(IntPtr L)
	{
		// Five slots: self, the manual skill id, the skill id, and two time values. The ids are
		// truncated to int. The two times stay double so fractions are kept.
		LuaScriptMgr.CheckArgsCount(L, 5);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		int manualSkillID = (int)LuaScriptMgr.GetNumber(L, 2);
		int skillID = (int)LuaScriptMgr.GetNumber(L, 3);
		double beginTime = LuaScriptMgr.GetNumber(L, 4);
		double forceStartTime = LuaScriptMgr.GetNumber(L, 5);
		@object.BeginSkillLua(manualSkillID, skillID, beginTime, forceStartTime);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsSkillBan(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		// Non-self arguments that are C# objects are read with GetNetObject, which is given the
		// expected type rather than a registered name.
		CSCSkillSDesc skillSDesc = (CSCSkillSDesc)LuaScriptMgr.GetNetObject(L, 2, typeof(CSCSkillSDesc));
		bool b = @object.IsSkillBan(skillSDesc);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NoticeTriggerAISkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		int cond_trigger_id = (int)LuaScriptMgr.GetNumber(L, 2);
		// The bool from the pool is pushed back, so Lua gets true or false as its single result.
		bool b = @object.NoticeTriggerAISkill(cond_trigger_id);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsTargetInRange(IntPtr L)
	{
		// Four slots: self, a range kept as double, the target unit as a C# object, and a flag
		// read as a Lua boolean.
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		double skillRange = LuaScriptMgr.GetNumber(L, 2);
		CSBattleUnit targetUnit = (CSBattleUnit)LuaScriptMgr.GetNetObject(L, 3, typeof(CSBattleUnit));
		bool flag = LuaScriptMgr.GetBoolean(L, 4);
		bool b = @object.IsTargetInRange(skillRange, targetUnit, flag);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ManualUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		// The time value goes to ManualUpdate as a double, with no integer conversion.
		double now = LuaScriptMgr.GetNumber(L, 2);
		@object.ManualUpdate(now);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CastBestSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		// Takes no arguments besides self. The pool's bool result is pushed.
		bool b = @object.CastBestSkill();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		// Both the notify type and the value are truncated to int before being passed on.
		int notifyType = (int)LuaScriptMgr.GetNumber(L, 2);
		int value = (int)LuaScriptMgr.GetNumber(L, 3);
		@object.OnMessage(notifyType, value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NoticeTriggerSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		int cond_trigger_id = (int)LuaScriptMgr.GetNumber(L, 2);
		bool b = @object.NoticeTriggerSkill(cond_trigger_id);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBreak(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		int type_id = (int)LuaScriptMgr.GetNumber(L, 2);
		@object.OnBreak(type_id);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BreakAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		// Called with only self on the stack. Nothing is pushed, so Lua receives no results.
		@object.BreakAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BreakOtherSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		// The skill instance passed to BreakOtherSkill comes from Lua as a wrapped C# object in
		// slot 2.
		CSBUCSkillInst currentSkillInst = (CSBUCSkillInst)LuaScriptMgr.GetNetObject(L, 2, typeof(CSBUCSkillInst));
		@object.BreakOtherSkill(currentSkillInst);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SkillMappingStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		// Starting a mapping takes two ints, but SkillMappingStop takes only the map id. Lua
		// callers must pass the matching counts, because CheckArgsCount enforces them exactly.
		int skillMapID = (int)LuaScriptMgr.GetNumber(L, 2);
		int curSkillID = (int)LuaScriptMgr.GetNumber(L, 3);
		@object.SkillMappingStart(skillMapID, curSkillID);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SkillMappingStop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		int skillMapID = (int)LuaScriptMgr.GetNumber(L, 2);
		@object.SkillMappingStop(skillMapID);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSkillInstByInstID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSkillInstPool @object = (CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSkillInstPool");
		int instID = (int)LuaScriptMgr.GetNumber(L, 2);
		CSBUCSkillInst skillInstByInstID = @object.GetSkillInstByInstID(instID);
		// The found instance is pushed with PushObject, which this wrapper uses for C# objects,
		// while numbers and bools go through Push.
		LuaScriptMgr.PushObject(L, skillInstByInstID);
		return 1;
	}
}
