/*
 * Serializable client-side unit row: movement speeds and turn settings, height and scale, resource
 * path strings, health bar layout, hit effect name, anchor and duration, a sound prefix, and
 * integer flags for summon units and health bar display.
 */
using System;

/* @file CSCUnitCDesc.cs
** @auto generated from unit.csv
*/
[Serializable]
public class CSCUnitCDesc
{
    public int id;
	public float base_speed;
	public string res_prefix;
	public int display_priority;
	public int inv_disp_type;
	public int hp_type;
	public float height;
	public float fly_height;
	public float scale;
	public float gravity_acceleration;
	public int physics_type;
	public int move_type;
	public int turn_type;
	public int function_comp;
	public float turn_speed;
	public string respath;
	public float blood_bar_apear_delay;
	public float bar_scale;
	public float visual_radius;
	public float move_turn_speed;
	public string hit_efx;
	public string hit_efx_anchor;
	public float hit_efx_duration;
	public int born_type;
	public float hit_height;
	public string addunit_con;
	public string show_con;
	public float hpbar_pixel;
	public float hpbar_pixel_v;
	public string sound_prefix;
	public int is_summon_unit;
	public int need_show_health_bar;

}
