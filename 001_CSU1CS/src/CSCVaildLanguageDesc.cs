using System;

/* @file CSCVaildLanguageDesc.cs
** @auto generated from vailed_language.csv
*/
[Serializable]
public class CSCVaildLanguageDesc
{
    /// <summary>
    /// Row key from vailed_language.csv.
    /// </summary>
    public int id;
	public string name;
	public string font;
	public int order;

}
