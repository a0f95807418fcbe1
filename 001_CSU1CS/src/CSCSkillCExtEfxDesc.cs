/*
 * Serializable extra-effect data for a skill: CSCSkillCExtEfxDesc holds a prefix, a count, a
 * random type and six CSCExtEfxOne slots, each naming bullet, attack and hit effects.
 */
using System;

/* @file CSCSkillCExtEfxDesc.cs
** @auto generated from skillext.csv
*/
[Serializable]
public class CSCExtEfxOne
{
	public string bullet_efx;
	public string atk_efx;
	public string hit_efx;
	public string anchor;
	public int is_curve;
}
[Serializable]
public class CSCSkillCExtEfxDesc
{
    public int id;
	public string efx_prefix;
	public int ext_efxs_count;
	public int random_type;
	public CSCExtEfxOne[] ext_efxs = new CSCExtEfxOne[6];
}
