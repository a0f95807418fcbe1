/*
 * Serializable localisation row: an id, a key and an index string, and one string per language
 * column.
 */
using System;

/* @file CSCStringKVMapDesc.cs
** @auto generated from kv_string.csv
*/
[Serializable]
public class CSCStringKVMapDesc
{
    public int id;
	public string key;
	public string index;
	public string en_th;
	public string fr_fr;
	public string de_de;
	public string ja_jp;
	public string ko_kr;
	public string ru_ru;
	public string zh_tw;
	public string pt_pt;

}
