/*
 * Serializable server-side buff record: timing values as doubles, targeting and range fields, a
 * stack limit, and two arrays, CSCBuffEffectDesc effects and CSArmorEffectMod pairs, both sized by
 * InitArr. Each effect carries its type, eight integer parameters, trigger, filter and times, plus
 * parentBuffID and parentIdx fields.
 */
using System;

/* @file CSCBuffSDesc.cs
** @auto generated from buff.csv
*/
[Serializable]
public class CSCBuffSDesc
{
    public int id;
	public double duration;
	public double delay;
	public double interval;
	public int target_base;
	public int target_filter;
	public int range_type;
	public double range_param1;
	public double range_param2;
	public double range_param3;
	public double range_param4;
	public int max_layer;
	public CSCBuffEffectDesc[] effects;
	public int target_count;
	public CSArmorEffectMod[] armor_eff_mods;
	public int damage_type;
	public int dmg_range_type;
	public int can_clear;
	public int target_filter_and;
	public int target_filter2;
	public int is_dissipated;

	/// <summary>
	/// Both arrays are null until this runs and hold null elements afterwards, so each entry must
	/// be created before it is written to.
	/// </summary>
	public void InitArr(int effectCount, int armorModCount)
	{
		effects = new CSCBuffEffectDesc[effectCount];
		armor_eff_mods = new CSArmorEffectMod[armorModCount];
	}

}
[Serializable]
public class CSCBuffEffectDesc
{
	public int parentBuffID;
	public int parentIdx;
	public int type;
	public int param1;
	public int param2;
	public int param3;
	public int param4;
	public int param5;
	public int param6;
	public int param7;
	public int param8;
	public int trigger;
	public int target_filter;
	public int times;
}
