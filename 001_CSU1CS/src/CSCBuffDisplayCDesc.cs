using System;

/* @file CSCBuffDisplayCDesc.cs
** @auto generated from buff_display.csv
*/
[Serializable]
public class CSCBuffDisplayCDesc
{
    /// <summary>
    /// Maps a buff display id to id_new.
    /// </summary>
    public int id;
	public int id_new;

}
