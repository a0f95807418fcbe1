using System;

/* @file CSCUIPrefabWordDesc.cs
** @auto generated from ui_prefab_word.csv
*/
[Serializable]
public class CSCUIPrefabWordDesc
{
    /// <summary>
    /// Row key from ui_prefab_word.csv.
    /// </summary>
    public int id;
	public string content;

}
