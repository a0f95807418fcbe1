using System;

/* @file CSCFixFunctionDesc.cs
** @auto generated from fix_function.csv
*/
[Serializable]
public class CSCFixFunctionDesc
{
    /// <summary>
    /// Row key from fix_function.csv.
    /// </summary>
    public int id;
	public int type;
	public int param1;
	public int param2;
	public float param3;
	public float param4;
	public float param5;
	public float param6;

}
