/*
 * Serializable scene row: three scene path strings by quality level, a baked ambient string, and
 * fake-shadow angle, offset, length, material and colour settings.
 */
using System;

/* @file sceneds.cs
** @auto generated from sceneds.csv
*/
[Serializable]
public class CSCSceneCDesc
{
    public int id;
	public string high_path;
	public string medium_path;
	public string low_path;
	public string baked_unit_ambient;
	public float fake_shadow_angle;
	public float fake_shadow_offset_x;
	public float fake_shadow_offset_y;
	public float fake_shadow_length;
	public string fake_shadow_mat;
	public string planar_shadow_color;

}
