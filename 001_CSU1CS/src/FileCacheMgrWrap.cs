/*
 * Binds static FileCacheMgr methods into a Lua library named "FileCacheMgr". Each wrapper checks
 * for an exact argument count, reads strings or numbers by position, calls the static method, and
 * pushes any string or bool result, returning how many values it pushed. New always raises a Lua
 * error, so Lua code reaches the class only through its static functions.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using LuaInterface;

public class FileCacheMgrWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] ms = new LuaMethod[]
{
new LuaMethod("Init", Init),
new LuaMethod("GetCachePath", GetCachePath),
new LuaMethod("IsLocalCached", IsLocalCached),
new LuaMethod("RecordFileInfo", RecordFileInfo),
new LuaMethod("GetFilePathByUrl", GetFilePathByUrl),
new LuaMethod("GetFilePathByName", GetFilePathByName),
new LuaMethod("ClearOldCache", ClearOldCache),
new LuaMethod("ClearAllCache", ClearAllCache),
new LuaMethod("OnGameRestart", OnGameRestart),
new LuaMethod("New", _CreateFileCacheMgr),
new LuaMethod("GetClassType", GetClassType),
		};

        // Uses the shorter RegisterLib overload, which takes only a name and the method table,
        // with no type, field table or base type.
        LuaScriptMgr.RegisterLib(L, "FileCacheMgr", ms);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFileCacheMgr(IntPtr L)
    {
        // Any call to New, with any arguments, ends in this Lua error.
        LuaDLL.luaL_error(L, "FileCacheMgr class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Init(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        FileCacheMgr.Init();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetCachePath(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        string o = FileCacheMgr.GetCachePath();
        // The string returned by GetCachePath is pushed as the single Lua result, which is why the
        // wrapper returns 1.
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsLocalCached(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        bool o = FileCacheMgr.IsLocalCached(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RecordFileInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        // The third argument is a Lua number cast to long, which drops any fraction, so 1024.7 is
        // recorded as 1024.
        long arg2 = (long)LuaScriptMgr.GetNumber(L, 3);
        FileCacheMgr.RecordFileInfo(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetFilePathByUrl(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string o = FileCacheMgr.GetFilePathByUrl(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetFilePathByName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string o = FileCacheMgr.GetFilePathByName(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearOldCache(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // The bool from ClearOldCache is returned to Lua as a boolean, so the caller can test the
        // outcome.
        bool o = FileCacheMgr.ClearOldCache();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearAllCache(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // Same pattern as ClearOldCache, but calls ClearAllCache.
        bool o = FileCacheMgr.ClearAllCache();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnGameRestart(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        FileCacheMgr.OnGameRestart();
        return 0;
    }

    /// <summary>
    /// Returned by GetClassType.
    /// </summary>
    static Type classType = typeof(FileCacheMgr);
}
