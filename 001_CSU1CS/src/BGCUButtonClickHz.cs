/*
 * Throttles clicks with a static timestamp shared by all instances: IsClickTime refuses a click
 * that comes fewer than mMaxHz milliseconds (100 by default) after the last accepted one.
 */
using UnityEngine;
using System;

/// <summary>
/// UI按钮点击限制
/// </summary>
public class BGCUButtonClickHz : WELLANOMonoBehaviour
{
	private static int mClickTime = 0;
	int mMaxHz = 100;

	public BGCUButtonClickHz()
		: base()
	{
	}

	public void SetMaxHz(int clickHz)
	{
		mMaxHz = clickHz;
	}

	public bool IsClickTime()
	{
		int curTickTime = Environment.TickCount;
		int diffTimestamp = curTickTime - mClickTime;
		
		if (diffTimestamp > 0 && diffTimestamp < mMaxHz)
		{
			return false;
		}

		mClickTime = curTickTime;
		return true;
	}
}
