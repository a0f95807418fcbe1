using System;

/* @file CSCUnitSkinCDesc.cs
** @auto generated from skin.csv
*/
[Serializable]
public class CSCUnitSkinCDesc
{
    /// <summary>
    /// Row key from skin.csv.
    /// </summary>
    public int id;
	public int mapid;
	public string respath;
	public string resprefix;
	public int card;

}
