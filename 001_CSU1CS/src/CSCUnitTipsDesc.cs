using System;

/* @file CSCUnitTipsDesc.cs
** @auto generated from unit_attr.csv
*/
[Serializable]
public class CSCUnitTipsDesc
{
    /// <summary>
    /// Row key from unit_attr.csv.
    /// </summary>
    public int id;
	public int attack_type;

}
