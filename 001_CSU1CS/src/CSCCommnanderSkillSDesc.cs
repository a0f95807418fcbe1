using System;

/* @file CSCCommnanderSkillSDesc.cs
** @auto generated from buildingkill.csv
*/
[Serializable]
public class CSCCommnanderSkillSDesc
{
    /// <summary>
    /// Row key from buildingkill.csv.
    /// </summary>
    public int id;
	public int outbuilding_id;

}
