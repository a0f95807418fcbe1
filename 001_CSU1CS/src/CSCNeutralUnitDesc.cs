/*
 * Serializable neutral-unit placement row: map, order and wave indices, a resource id, position
 * and rotation as doubles, gold and mine values, and kill and drop ratios.
 */
using System;

/* @file CSCNeutralUnitDesc.cs
** @auto generated from neutralunits.csv
*/
[Serializable]
public class CSCNeutralUnitDesc
{
    public int id;
	public int mapid;
	public int order;
	public int resid;
	public double pos_x;
	public double pos_y;
	public int wave;
	public int gold;
	public int mine;
	public double kill_per;
	public double drop_per;
	public double rotate_x;
	public double rotate_y;
	public double rotate_z;

}
