/*
 * Serializable test configuration: unit spawn positions, six outbuilding positions, a skill
 * tolerance, eight grid origin configs, one map grid config, an eleven-entry energy rule table and
 * ten rim-light data names.
 */
using System;

/* @file testconf.cs
** @auto generated from testconf.csv
*/
[Serializable]
public class CSCTestConf
{
    public double unitBornPos1x;
	public double unitBornPos1y;
	public double unitBornPos2x;
	public double unitBornPos2y;
	public CSPoint2D [] outbuilding_pos = new CSPoint2D[6];
	public CSPoint2D [] unitBornPoses = new CSPoint2D[2];
	public double default_skill_tolerant;
	public CSCGGGGridPosCfg [] gggMapGridPosCfg = new CSCGGGGridPosCfg[8];
	/// <summary>
	/// Unlike the arrays, this has no initializer and is null until assigned; the class-typed array
	/// elements above also start null.
	/// </summary>
	public CSCGGGMapCfg gggMapCfg;
	public int [] gggenergyRule = new int[11];
	public double anishowdelaytime;
	public string [] gggRimLightDataName = new string[10];

}
[Serializable]
public class CSCGGGGridPosCfg
{
	public CSPoint2D GRID_ORG_POS;
	public double UNIT_FIXED_POS_Y;

}
[Serializable]
public class CSCGGGMapCfg
{
	public double GRID_WIDTH;
	public int WAIT_GRID_ROW_NUM;
	public int WAIT_GRID_COLUMN_NUM;
	public int WAIT_GRID_COLUMN_OFFSET;
	public int GRID_ROW_NUM;
	public int GRID_COLUMN_NUM;
	public double CHESS_BOARD_CALC_ENLARGE;
}
