/*
 * Lets Lua scripts use UnityEvent<bool> under the library name "UnityEvent_bool", with
 * UnityEventBase given as its base type. AddListener accepts either a .NET UnityAction<bool> or a
 * Lua function. A Lua function is wrapped in a C# delegate that is stored in luaListeners under
 * (event, function), so RemoveListener can find that same delegate later. Invoke fires the event
 * with a boolean read from slot 2, and New always raises an error.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class UnityEvent_boolWrap
{
	private static Type classType = typeof(UnityEvent<bool>);

	// The delegate made for each (event, Lua function), so RemoveListener with that function finds it.
	private static Dictionary<(object, LuaFunction), UnityAction<bool>> luaListeners = new Dictionary<(object, LuaFunction), UnityAction<bool>>();

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddListener", UnityEvent_boolWrap.AddListener),
			new LuaMethod("RemoveListener", UnityEvent_boolWrap.RemoveListener),
			new LuaMethod("Invoke", UnityEvent_boolWrap.Invoke),
			new LuaMethod("New", UnityEvent_boolWrap._CreateUnityEvent_bool),
			new LuaMethod("GetClassType", UnityEvent_boolWrap.GetClassType)
		};
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "UnityEvent_bool", typeof(UnityEvent<bool>), regs, fields, typeof(UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEvent_bool(IntPtr L)
	{
		// This always errors, so no instance of the event can be created through this entry from
		// Lua.
		LuaDLL.luaL_error(L, "UnityEngine.Events.UnityEvent<bool> class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEvent_boolWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEvent<bool> unityEvent = (UnityEvent<bool>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<bool>");
		UnityAction<bool> call = null;
		LuaTypes luaTypes = LuaDLL.lua_type_32(L, 2);
		// Anything other than a Lua function is read as a .NET UnityAction<bool> and added as-is,
		// without an entry in luaListeners.
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			call = (UnityAction<bool>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityAction<bool>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The wrapper captures func and the L of this AddListener call. When the event fires,
			// it hands LuaDelegateColletor a closure that pushes the bool and calls func between
			// BeginPCall and EndPCall, passing num from the first to the second.
			call = delegate(bool param0)
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int num = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(num, 1);
					func.EndPCall(num);
				});
			};
			// Indexer assignment means that adding a matching (event, function) key again replaces
			// the stored delegate, while the earlier delegate remains on the event.
			luaListeners[(unityEvent, func)] = call;
		}
		unityEvent.AddListener(call);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEvent<bool> unityEvent = (UnityEvent<bool>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<bool>");
		UnityAction<bool> call = null;
		LuaTypes luaTypes = LuaDLL.lua_type_32(L, 2);
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			call = (UnityAction<bool>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityAction<bool>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// If no entry matches, TryGetValue leaves call null; Remove on a missing key has no
			// effect.
			luaListeners.TryGetValue((unityEvent, func), out call);
			luaListeners.Remove((unityEvent, func));
		}
		unityEvent.RemoveListener(call);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Invoke(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEvent<bool> unityEvent = (UnityEvent<bool>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<bool>");
		// Slot 2 is read with GetBoolean, and that value is handed to every listener of the event.
		bool arg = LuaScriptMgr.GetBoolean(L, 2);
		unityEvent.Invoke(arg);
		return 0;
	}
}
