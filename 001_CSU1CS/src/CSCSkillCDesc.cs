/*
 * Serializable client-side skill row: animation, effect, bullet and sound names, hit timing,
 * anchor and follow flags, and three fixed-size extra arrays for ints, floats and strings.
 */
using System;

/* @file CSCSkillCDesc.cs
** @auto generated from skill.csv
*/
[Serializable]
public class CSCSkillCDesc
{
    public int id;
	public int skillClass;
	public string atkAnim1;
	public string atkEfx1;
	public string bulletEfx;
	public string hitEfx1;
	public float hitDelay;
	public string hit_efx1_anchor;
	public float atk_efx1_duration;
	public float hit_efx1_duration;
	public int atk_efx1_follow_anchor;
	public int atk_efx1_inherit_rot;
	public int hit_efx1_follow_anchor;
	public int hit_efx1_inherit_rot;
	public int atk_efx1_lookat_target;
	public int is_influence_by_effect_quality;
	public string atk_sound;
	/// <summary>
	/// Sized two, three and four; elements start at 0, 0 and null.
	/// </summary>
	public int [] ints = new int[2];
	public float [] floats = new float[3];
	public string [] strings = new string[4];

}
