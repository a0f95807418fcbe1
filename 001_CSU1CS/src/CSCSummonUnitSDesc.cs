using System;

/* @file CSCSummonUnitSDesc.cs
** @auto generated from summon_unit.csv
*/
[Serializable]
public class CSCSummonUnitSDesc
{
    /// <summary>
    /// Row key from summon_unit.csv.
    /// </summary>
    public int id;
	public double life_time;
	public float born_delay;

}
