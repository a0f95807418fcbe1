using System;
using UnityEngine;

/// <summary>
/// Device facts: platform class, memory and the performance level they allow.
/// </summary>
public static class WELLANOPlatform
{
    const int MB = 1024 * 1024;

    public static WELLANOPlatformDef GetPlatform()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                return WELLANOPlatformDef.Android;
            case RuntimePlatform.IPhonePlayer:
                return WELLANOPlatformDef.IOS;
            default:
                return WELLANOPlatformDef.PC;
        }
    }

    public static int GetSystemMemoryMB()
    {
        return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / MB);
    }

    public static float GetAppUsedMemoryMB()
    {
        return Environment.WorkingSet / (float)MB;
    }

    /// <summary>
    /// 0 (low) to 3 (ultimate), by system memory.
    /// </summary>
    public static int GetMachinePerformanceLevel()
    {
        int mem = GetSystemMemoryMB();
        if (mem < 1200)
        {
            return 0;
        }
        if (mem < 2500)
        {
            return 1;
        }
        if (mem < 4000)
        {
            return 2;
        }
        return 3;
    }

    /// <summary>
    /// The quality level for a chosen setting index: never above what the machine allows.
    /// </summary>
    public static int GetMachinePerformanceLevelByIndex(int index)
    {
        return Mathf.Clamp(index, 0, GetMachinePerformanceLevel());
    }
}
