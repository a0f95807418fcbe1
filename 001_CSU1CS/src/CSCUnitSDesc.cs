/*
 * Serializable server-side unit row: collision and block radii, unit, armor, target, AI and race
 * types, integer flags, and a six-entry skill id array alongside a six-entry priority array.
 */
using System;

/* @file CSCUnitSDesc.cs
** @auto generated from unit.csv
*/
[Serializable]
public class CSCUnitSDesc
{
    public int id;
	public int use_csharp;
	public double radius;
	public double block_radius;
	public int unit_type;
	public int armor_type;
	public int target_type;
	public int ai_type;
	public int ai_target_filter;
	public int cure_limits;
	public int invisible_unit;
	public int anti_invisiblity;
	public int race_id;
	public int push_mbt_no;
	public int is_no_reflect_dmg;
	public int is_dissipated;
	public int move_type;
	public int [] skills = new int[6];
	public int [] skills_priorities = new int[6];

}
