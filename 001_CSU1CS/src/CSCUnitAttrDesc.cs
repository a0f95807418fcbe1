/*
 * Serializable unit attribute row: build cost and cooldown, combat stats as doubles (health, mana,
 * shield, attack and defence, speeds, accuracy, recovery rates), vision and fog radius, then
 * integer tendencies and limits used for target selection, and integer race, career and type
 * fields.
 */
using System;

/* @file CSCUnitAttrDesc.cs
** @auto generated from unit_attr.csv
*/
[Serializable]
public class CSCUnitAttrDesc
{
    public int id;
	public int cost;
	public int build_cd;
	public double hp;
	public double mp;
	public double mp_max;
	public double shield;
	public double atk;
	public double def;
	public double sd_phy_def;
	public double sd_magic_def;
	public double mspd;
	public double bspd;
	public double acc;
	public double hp_recover;
	public double mp_recover;
	public double sd_recover;
	public double matk;
	public double mdef;
	public double sd_mdef;
	public double vision_range;
	public double sd_recover_cd;
	public double sd_damage_max;
	public int reach_target_wander;
	public int follow_front_inc_building;
	public double fow_radius;
	public int tech_cost;
	public int exit_battle_hp_recover_add;
	public int rune_effectable;
	public int target_type_tendency;
	public int target_team_tendency;
	public int out_range_threat_dec;
	public int be_select_max;
	public int massacre_tendency;
	public int effective_tendency;
	public int drone_sd_limit;
	public int reject_select_same_target;
	/// <summary>
	/// The only double among the trailing integer fields.
	/// </summary>
	public double reject_select_same_target_radius;
	public int equal_population_num;
	public int target_type_hatred;
	public int target_type_hatred_ratio;
	public int ggg_race1;
	public int ggg_race2;
	public int ggg_career;
	public int ggg_unit_type;
	public int ggg_max;
	public int jump_search_round;

}
