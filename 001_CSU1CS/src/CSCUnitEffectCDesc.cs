/*
 * Serializable unit effect row: a name and class, delay and duration, three effect slots (efx1 to
 * efx3) with anchor and attach strings, and a death reason and animation name. Only efx1 and efx2
 * carry follow, inherit-rotation and duration fields.
 */
using System;

/* @file CSCUnitEffectCDesc.cs
** @auto generated from unit_effect.csv
*/
[Serializable]
public class CSCUnitEffectCDesc
{
    public int id;
	public string name;
	public string uefxclass;
	public float uefx_delay;
	public float uefx_duration;
	public string efx1;
	public string efx1_anchor;
	public int efx1_follow_anchor;
	public int death_reason;
	public string anim_name;
	public int efx1_inherit_rot;
	public string efx2;
	public string efx2_anchor;
	public int efx2_follow_anchor;
	public int efx2_inherit_rot;
	public float efx1_duration;
	public float efx2_duration;
	public string efx3;
	public string efx3_anchor;
	public string efx1_attach_value;
	public string efx2_attach_value;
	public string efx3_attach_value;
	public int is_influence_by_effect_quality;

}
