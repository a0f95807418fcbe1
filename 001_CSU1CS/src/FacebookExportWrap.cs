/*
 * Exposes the static FacebookExport API to Lua through the LuaInterface binding layer. Register
 * builds a table of Lua-callable functions and two property accessors, then hands them to
 * LuaScriptMgr.RegisterLib under the name "FacebookExport". Each function reads its arguments from
 * the Lua stack by position, forwards them to the matching static FacebookExport member, and
 * returns how many values it pushed back. The two setters let Lua install login and init result
 * callbacks. When the value is a Lua function, it is wrapped in a C# delegate that passes the
 * actual Lua call as a closure to LuaDelegateColletor.AddFuncDelegate.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using LuaInterface;

public class FacebookExportWrap
{
    public static void Register(IntPtr L)
    {
        // The string in each entry is the name Lua code calls. "New" maps to
        // _CreateFacebookExport, not to a method of the same name.
        LuaMethod[] ms = new LuaMethod[]
{
new LuaMethod("FBInit", FBInit),
new LuaMethod("FBLogin", FBLogin),
new LuaMethod("FBLogout", FBLogout),
new LuaMethod("Logout", Logout),
new LuaMethod("ActivateApp", ActivateApp),
new LuaMethod("ClearLogEventParam", ClearLogEventParam),
new LuaMethod("AddLogEventParamF", AddLogEventParamF),
new LuaMethod("AddLogEventParamS", AddLogEventParamS),
new LuaMethod("LogAppEventWithCount", LogAppEventWithCount),
new LuaMethod("LogAppEvent", LogAppEvent),
new LuaMethod("LogGGGAppEvent", LogGGGAppEvent),
new LuaMethod("LogPurchase", LogPurchase),
new LuaMethod("New", _CreateFacebookExport),
new LuaMethod("GetClassType", GetClassType),
		};

        // Each field pairs a getter with a setter. Both read or write static members of
        // FacebookExport, so a value set through any Lua handle is shared by all of them.
        LuaField[] fs = new LuaField[]
        {
        new LuaField("onLoginResult", get_onLoginResult, set_onLoginResult),
new LuaField("onInitResult", get_onInitResult, set_onInitResult),
        };

        // Passing typeof(object) as the last argument registers the type with no further base
        // type.
        LuaScriptMgr.RegisterLib(L, "FacebookExport", typeof(FacebookExport), ms, fs, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFacebookExport(IntPtr L)
    {
        // lua_gettop_32 gives the number of values on the stack, which here is the number of
        // arguments passed to New; only a call with none creates an instance.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 0)
        {
            FacebookExport obj = new FacebookExport();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            // luaL_error raises a Lua error, and the return value only satisfies the method
            // signature.
            LuaDLL.luaL_error(L, "invalid arguments to method: FacebookExport.New");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Returns the cached classType, which is typeof(FacebookExport), so Lua can get at the C#
        // type.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onLoginResult(IntPtr L)
    {
        LuaScriptMgr.Push(L, FacebookExport.onLoginResult);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_onInitResult(IntPtr L)
    {
        LuaScriptMgr.Push(L, FacebookExport.onInitResult);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onLoginResult(IntPtr L)
    {
        // The assigned value is read from stack index 3, after the two entries that come before it
        // on an assignment.
        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            // A value that is not a Lua function, such as an existing OnLoginResult delegate, is
            // converted directly to the delegate type.
            FacebookExport.onLoginResult = (OnLoginResult)LuaScriptMgr.GetNetObject(L, 3, typeof(OnLoginResult));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The wrapper keeps L and func, so a later login result pushes its three values onto
            // this same state and calls func with exactly 3 arguments.
            FacebookExport.onLoginResult = (param0, param1, param2) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    // BeginPCall returns the stack top, which PCall and EndPCall use to place the
                    // arguments and then restore the stack.
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    LuaScriptMgr.Push(L, param1);
                    LuaScriptMgr.Push(L, param2);
                    func.PCall(top, 3);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_onInitResult(IntPtr L)
    {
        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            FacebookExport.onInitResult = (OnInitResult)LuaScriptMgr.GetNetObject(L, 3, typeof(OnInitResult));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // Same wrapping as onLoginResult, but with a single parameter, so PCall is told 1
            // argument.
            FacebookExport.onInitResult = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FBInit(IntPtr L)
    {
        // CheckArgsCount requires an exact count, so calling FBInit from Lua with any argument is
        // rejected before FacebookExport.FBInit runs.
        LuaScriptMgr.CheckArgsCount(L, 0);
        FacebookExport.FBInit();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FBLogin(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        FacebookExport.FBLogin();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FBLogout(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        FacebookExport.FBLogout();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Logout(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        FacebookExport.Logout();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ActivateApp(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        FacebookExport.ActivateApp();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearLogEventParam(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        FacebookExport.ClearLogEventParam();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddLogEventParamF(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // Lua numbers arrive as double and are narrowed to float, so for example 0.1 is stored as
        // the nearest float value.
        float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
        FacebookExport.AddLogEventParamF(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddLogEventParamS(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        FacebookExport.AddLogEventParamS(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LogAppEventWithCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The cast to int truncates toward zero, so a count of 2.9 becomes 2 and -1.5 becomes -1.
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        FacebookExport.LogAppEventWithCount(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LogAppEvent(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        FacebookExport.LogAppEvent(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LogGGGAppEvent(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // Index 2 is converted to a string array by GetArrayString before being passed with the
        // event name.
        string[] arg1 = LuaScriptMgr.GetArrayString(L, 2);
        FacebookExport.LogGGGAppEvent(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LogPurchase(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The argument order is number first, then string, which is the reverse of
        // AddLogEventParamF.
        float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        FacebookExport.LogPurchase(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Cached type object returned by GetClassType.
    /// </summary>
    static Type classType = typeof(FacebookExport);
}
