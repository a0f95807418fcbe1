/*
 * Reports whether at least timeOutSec whole seconds of DateTime.Now ticks have passed since
 * orgTime.
 */
using System;

public static class GSTime
{
    public static bool CheckIsTimeOut(long orgTime, int timeOutSec)
    {
        long curTime = DateTime.Now.Ticks;
        if (curTime - orgTime >= (TimeSpan.TicksPerSecond * timeOutSec))
        {
            return true;
        }
        return false;
    }
}
