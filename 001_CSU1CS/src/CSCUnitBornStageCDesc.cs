using System;

/* @file CSCUnitBornStageCDesc.cs
** @auto generated from unitbornstage.csv
*/
[Serializable]
public class CSCUnitBornStageCDesc
{
    /// <summary>
    /// Row key from unitbornstage.csv.
    /// </summary>
    public int id;
	public float duration;

}
