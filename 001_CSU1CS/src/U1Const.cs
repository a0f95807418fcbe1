/*
 * Holds the preference key string for the graphics quality setting.
 */
using UnityEngine;
using CSU1CS;

public class U1Const
{
    public U1Const()
	{
		
	}

	public const string PlayerPrefGraphicsQuality = "Game_GraphicsQuality";        // 图形质量

}
