/*
 * Serializable buff display records: CSCBuffCDesc holds scale and display fields plus two
 * CSCBuffCEfxDesc effect entries, each naming an anchor, a delay and a prefab.
 */
using System;

/* @file CSCBuffCDesc.cs
** @auto generated from buff.csv
*/
[Serializable]
public class CSCBuffCDesc
{
    public int id;
	public float scale;
	public int disp_type;
	public int disp_param1;
	public int is_scale_with_parent;
	public int is_influence_by_effect_quality;
	/// <summary>
	/// Both slots start null and must be filled before use.
	/// </summary>
	public CSCBuffCEfxDesc [] efxs = new CSCBuffCEfxDesc[2];

}
[Serializable]
public class CSCBuffCEfxDesc
{
	public string anchor;
	public float delay;
	public string prefab_name;
	public int inherit_rot;
	public int not_follow_anchor;
	public int ui_efx;
	public int is_hit_efx;

}
