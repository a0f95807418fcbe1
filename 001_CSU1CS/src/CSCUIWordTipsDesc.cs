using System;

/* @file CSCUIWordTipsDesc.cs
** @auto generated from ui_word_tips.csv
*/
[Serializable]
public class CSCUIWordTipsDesc
{
    /// <summary>
    /// Row key from ui_word_tips.csv.
    /// </summary>
    public int id;
	public string content;
	public float offset_x;
	public float offset_y;
	public float delay_time;
	public int follow_mouse;
	public int disable;

}
