/*
 * Serializable skill-stage row: hit timing and counts, a stage type with five parameters,
 * targeting and range settings, an effect number with eight parameters, and an array of
 * CSArmorEffectMod pairs sized by InitArr. CSArmorEffectMod is also the element type of the buff
 * record's armor_eff_mods.
 */
using System;

/* @file CSCSkillStageDesc.cs
** @auto generated from skillstage.csv
*/
[Serializable]
public class CSCSkillStageDesc
{
    public int id;
	public int target_filter;
	public double hit_interval;
	public double prepare_time;
	public int hit_count;
	public int target_count;
	public int stage_type;
	public int stage_param1;
	public int stage_param2;
	public int stage_param3;
	public int stage_param4;
	public int stage_param5;
	public int targeting_method;
	public int targeting_method_param1;
	public int targeting_method_param2;
	public int targeting_method_param3;
	public int range_type;
	public double range_param1;
	public double range_param2;
	public double range_param3;
	public double range_param4;
	public int dmg_range_type;
	public int effect_num;
	public int effect_param1;
	public int effect_param2;
	public int effect_param3;
	public int effect_param4;
	public int effect_param5;
	public int effect_param6;
	public int effect_param7;
	public int effect_param8;
	public CSArmorEffectMod[] armor_eff_mods;
	public int target_filter_and;
	public int targeting_method_param4;
	public int target_filter2;
	public int effect_type;

	/// <summary>
	/// armor_eff_mods is null until this runs; afterwards its effModsCount slots are null.
	/// </summary>
	public void InitArr(int effModsCount)
	{
		armor_eff_mods = new CSArmorEffectMod[effModsCount];
	}

}
[Serializable]
public class CSArmorEffectMod
{
	public int t;
	public int v;
}
