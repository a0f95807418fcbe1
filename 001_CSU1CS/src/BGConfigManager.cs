/*
 * Holds named configuration values, fed one at a time or from a Lua table, and reads them back as
 * doubles with a fallback default; a restart drops them all.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class BGConfigManager {

    Dictionary<string, object> configs = new Dictionary<string, object>();
    public bool isOutCameraOpt = true;

    /// <summary>
    /// Logic ticks per second the unit view moves over: config "unitLogicTickTimes", else the
    /// battle's frame rate.
    /// </summary>
    public int unitLogicTickTimes {
        // The double is truncated to int, so a stored 29.9 reads as 29.
        get { return (int)TryGetDouble("unitLogicTickTimes", CSU1CS.CSConst.SVR_FRAME_PER_SEC); }
    }
    public double TryGetDouble(string argName, double defValue = 0) {
        object outValue;
        if (!configs.TryGetValue(argName, out outValue)) {
            return defValue;
        }

        return Convert.ToDouble(outValue);
    }

    /// <summary>
    /// Inserts or overwrites; the last value given for a name wins.
    /// </summary>
    public void AddConfig(string name, object value) {
        object o = 0;
        if (configs.TryGetValue(name, out o)) {
            configs[name] = value;
        } else {
            configs.Add(name, value);
        }
    }

    public void AddDoubleConfigByLuaTable(LuaInterface.LuaTable luaTable) {
        foreach (string key in luaTable.Keys) {
            AddConfig(key, luaTable[key]);
        }
    }

    public void SetGlobalConfig(string key, int name) {
    }

    public void Release() {
        configs.Clear();
    }

    public void OnGameRestart() {
        Release();
    }
}
