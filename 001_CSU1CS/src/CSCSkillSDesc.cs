/*
 * Serializable server-side skill row: cooldown, range and attack time as doubles, trigger and
 * damage types, a targeting method with four integer parameters, three target filter fields, mana
 * cost, a trigger count limit, and integer flags such as is_manual_skill and
 * not_break_other_skill.
 */
using System;

/* @file CSCSkillSDesc.cs
** @auto generated from skill.csv
*/
[Serializable]
public class CSCSkillSDesc
{
    public int id;
	public double cooldown;
	public double range;
	public double attacktime;
	public int trigger_event;
	public int damage_type;
	public int targeting_method;
	public int targeting_method_param1;
	public int targeting_method_param2;
	public int targeting_method_param3;
	public int target_filter;
	public int dmg_range_type;
	public int is_manual_skill;
	public double mp_cost;
	public int target_filter_and;
	public int targeting_method_param4;
	public int target_filter2;
	public int skilltype;
	public double enter_battle_cooldown;
	public int trigger_count_limit;
	public double target_reject_radius;
	public int open_with_unit_level;
	public int not_break_other_skill;
	public int calc_skill_range;
	public int ggg_damage_type;

}
