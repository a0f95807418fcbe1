/*
 * Exposes the CSCSkillSDesc skill row to Lua with New, GetClassType and 25 fields, each a static
 * getter and setter that use stack slot 1 for the row and slot 3 for a new value. There are two
 * kinds of setter. Six fields (cooldown, range, attacktime, mp_cost, enter_battle_cooldown and
 * target_reject_radius) take GetNumber's result with no cast. The other nineteen go through an
 * (int) cast that drops any fraction. No field here is a string or an array, so every getter uses
 * the plain Push.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCSkillSDesc: New and a getter and setter per field.
/// </summary>
public class CSCSkillSDescWrap
{
	/// <summary>
	/// Cached Type for GetClassType.
	/// </summary>
	private static Type classType = typeof(CSCSkillSDesc);

	/// <summary>
	/// Registers 25 field entries. The key strings are what scripts use, and each getter and setter
	/// pair has to name the same C# member.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCSkillSDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("cooldown", new LuaCSFunction(get_cooldown), new LuaCSFunction(set_cooldown)),
			new LuaField("range", new LuaCSFunction(get_range), new LuaCSFunction(set_range)),
			new LuaField("attacktime", new LuaCSFunction(get_attacktime), new LuaCSFunction(set_attacktime)),
			new LuaField("trigger_event", new LuaCSFunction(get_trigger_event), new LuaCSFunction(set_trigger_event)),
			new LuaField("damage_type", new LuaCSFunction(get_damage_type), new LuaCSFunction(set_damage_type)),
			new LuaField("targeting_method", new LuaCSFunction(get_targeting_method), new LuaCSFunction(set_targeting_method)),
			new LuaField("targeting_method_param1", new LuaCSFunction(get_targeting_method_param1), new LuaCSFunction(set_targeting_method_param1)),
			new LuaField("targeting_method_param2", new LuaCSFunction(get_targeting_method_param2), new LuaCSFunction(set_targeting_method_param2)),
			new LuaField("targeting_method_param3", new LuaCSFunction(get_targeting_method_param3), new LuaCSFunction(set_targeting_method_param3)),
			new LuaField("target_filter", new LuaCSFunction(get_target_filter), new LuaCSFunction(set_target_filter)),
			new LuaField("dmg_range_type", new LuaCSFunction(get_dmg_range_type), new LuaCSFunction(set_dmg_range_type)),
			new LuaField("is_manual_skill", new LuaCSFunction(get_is_manual_skill), new LuaCSFunction(set_is_manual_skill)),
			new LuaField("mp_cost", new LuaCSFunction(get_mp_cost), new LuaCSFunction(set_mp_cost)),
			new LuaField("target_filter_and", new LuaCSFunction(get_target_filter_and), new LuaCSFunction(set_target_filter_and)),
			new LuaField("targeting_method_param4", new LuaCSFunction(get_targeting_method_param4), new LuaCSFunction(set_targeting_method_param4)),
			new LuaField("target_filter2", new LuaCSFunction(get_target_filter2), new LuaCSFunction(set_target_filter2)),
			new LuaField("skilltype", new LuaCSFunction(get_skilltype), new LuaCSFunction(set_skilltype)),
			new LuaField("enter_battle_cooldown", new LuaCSFunction(get_enter_battle_cooldown), new LuaCSFunction(set_enter_battle_cooldown)),
			new LuaField("trigger_count_limit", new LuaCSFunction(get_trigger_count_limit), new LuaCSFunction(set_trigger_count_limit)),
			new LuaField("target_reject_radius", new LuaCSFunction(get_target_reject_radius), new LuaCSFunction(set_target_reject_radius)),
			new LuaField("open_with_unit_level", new LuaCSFunction(get_open_with_unit_level), new LuaCSFunction(set_open_with_unit_level)),
			new LuaField("not_break_other_skill", new LuaCSFunction(get_not_break_other_skill), new LuaCSFunction(set_not_break_other_skill)),
			new LuaField("calc_skill_range", new LuaCSFunction(get_calc_skill_range), new LuaCSFunction(set_calc_skill_range)),
			new LuaField("ggg_damage_type", new LuaCSFunction(get_ggg_damage_type), new LuaCSFunction(set_ggg_damage_type)),
		};

		// Uses the same library name string that every accessor passes to GetNetObjectSelf.
		LuaScriptMgr.RegisterLib(L, "CSCSkillSDesc", typeof(CSCSkillSDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// New succeeds only with zero arguments and pushes a default CSCSkillSDesc. Scripts then fill
	/// the row through the setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCSkillSDesc(IntPtr L)
	{
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCSkillSDesc());
			return 1;
		}

		// Reached for any nonzero argument count; no object is created.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillSDesc.New");
		return 0;
	}

	/// <summary>
	/// Pushes the cached Type as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern for this row: recover the object from slot 1, push the field, and report one
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		// Setter pattern: fetch the row from slot 1, then convert slot 3 to the field's type.
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// Nothing is pushed, so the result count is 0.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cooldown(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// The stored value is pushed back as is. Because the setter does not narrow it, 1.5
		// written reads back as 1.5.
		LuaScriptMgr.Push(L, obj.cooldown);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cooldown(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// cooldown takes GetNumber's value with no cast, so a fraction such as 1.5 is kept, unlike
		// the int fields further down.
		obj.cooldown = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.range);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// range also keeps the full number from slot 3.
		obj.range = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_attacktime(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.attacktime);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_attacktime(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// attacktime, like cooldown and range, is stored without narrowing.
		obj.attacktime = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_trigger_event(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.trigger_event);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_trigger_event(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// trigger_event truncates like the other int fields, so 3.8 stores 3.
		obj.trigger_event = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_damage_type(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.damage_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_damage_type(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// damage_type is an int, and a written 2.2 stores 2.
		obj.damage_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_targeting_method(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.targeting_method);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_targeting_method(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// targeting_method goes through the same (int) cast.
		obj.targeting_method = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_targeting_method_param1(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.targeting_method_param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_targeting_method_param1(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// The targeting_method_param fields are ints, so param1 written as 0.75 stores 0.
		obj.targeting_method_param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_targeting_method_param2(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.targeting_method_param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_targeting_method_param2(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// Same truncation as targeting_method_param1.
		obj.targeting_method_param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_targeting_method_param3(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.targeting_method_param3);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_targeting_method_param3(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// Same truncation as targeting_method_param1.
		obj.targeting_method_param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_filter(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.target_filter);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_filter(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// target_filter is stored as an int and reads back without any fraction.
		obj.target_filter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dmg_range_type(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.dmg_range_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dmg_range_type(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// dmg_range_type follows the int cast.
		obj.dmg_range_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_manual_skill(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.is_manual_skill);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_manual_skill(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// is_manual_skill is kept as an int, not a bool, so scripts pass a number.
		obj.is_manual_skill = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mp_cost(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.mp_cost);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mp_cost(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// mp_cost has no cast, so fractional costs such as 12.5 survive the write.
		obj.mp_cost = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_filter_and(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.target_filter_and);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_filter_and(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// target_filter_and is an int, handled like target_filter.
		obj.target_filter_and = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_targeting_method_param4(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.targeting_method_param4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_targeting_method_param4(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// targeting_method_param4 sits after mp_cost in the field table but follows the same int
		// cast as params 1 to 3.
		obj.targeting_method_param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_filter2(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.target_filter2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_filter2(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// target_filter2 is another int filter field with the same truncation.
		obj.target_filter2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_skilltype(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.skilltype);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_skilltype(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// skilltype truncates as well.
		obj.skilltype = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_enter_battle_cooldown(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.enter_battle_cooldown);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_enter_battle_cooldown(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// enter_battle_cooldown is stored without a cast, like cooldown.
		obj.enter_battle_cooldown = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_trigger_count_limit(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.trigger_count_limit);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_trigger_count_limit(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// trigger_count_limit is truncated toward zero, so -0.5 stores 0.
		obj.trigger_count_limit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_reject_radius(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.target_reject_radius);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_reject_radius(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// target_reject_radius keeps its fraction, since GetNumber's result is assigned directly.
		obj.target_reject_radius = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_open_with_unit_level(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.open_with_unit_level);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_open_with_unit_level(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// open_with_unit_level uses the int cast.
		obj.open_with_unit_level = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_not_break_other_skill(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.not_break_other_skill);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_not_break_other_skill(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// not_break_other_skill is stored as an int, so a script writes a number here.
		obj.not_break_other_skill = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_calc_skill_range(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.calc_skill_range);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_calc_skill_range(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// calc_skill_range is an int, unlike range, which keeps fractions.
		obj.calc_skill_range = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ggg_damage_type(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		LuaScriptMgr.Push(L, obj.ggg_damage_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ggg_damage_type(IntPtr L)
	{
		CSCSkillSDesc obj = (CSCSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillSDesc");
		// ggg_damage_type is truncated to an int, like damage_type.
		obj.ggg_damage_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
