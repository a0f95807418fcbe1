/*
 * Registers the MonoBehaviour FollowParentAnimPlay with Lua without any members of its own, giving
 * only a New that always errors, GetClassType, and an __eq metamethod. Lua_Eq makes Lua's == on
 * these objects use UnityEngine.Object equality.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using LuaInterface;

public class FollowParentAnimPlayWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] ms = new LuaMethod[]
{
new LuaMethod("New", _CreateFollowParentAnimPlay),
new LuaMethod("GetClassType", GetClassType),
new LuaMethod("__eq", Lua_Eq),
		};

        LuaField[] fs = new LuaField[]
        {
        };
        // The field table is empty, and MonoBehaviour is passed as the base type.
        LuaScriptMgr.RegisterLib(L, "FollowParentAnimPlay", typeof(FollowParentAnimPlay), ms, fs, typeof(MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFollowParentAnimPlay(IntPtr L)
    {
        LuaDLL.luaL_error(L, "FollowParentAnimPlay class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The `as` cast yields null for anything that is not a UnityEngine.Object.
        UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Unity's overloaded == is used here, so a destroyed object compares equal to null. Two
        // non-Unity values both become null and so also compare as true.
        bool o = arg0 == arg1;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    static Type classType = typeof(FollowParentAnimPlay);
}
