/*
 * Wraps UnityEvent<float> for Lua as the library "UnityEvent_float", with UnityEventBase as its
 * base type. Listeners come either as .NET UnityAction<float> objects, used directly, or as Lua
 * functions. Each Lua function gets a generated delegate, recorded per (event, function) in
 * luaListeners, so that a later RemoveListener with the same function detaches that delegate
 * rather than a new one. Invoke reads a number from slot 2, narrows it to float and fires the
 * event; New refuses with an error.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class UnityEvent_floatWrap
{
	private static Type classType = typeof(UnityEvent<float>);

	// The delegate made for each (event, Lua function), so RemoveListener with that function finds it.
	private static Dictionary<(object, LuaFunction), UnityAction<float>> luaListeners = new Dictionary<(object, LuaFunction), UnityAction<float>>();

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddListener", UnityEvent_floatWrap.AddListener),
			new LuaMethod("RemoveListener", UnityEvent_floatWrap.RemoveListener),
			new LuaMethod("Invoke", UnityEvent_floatWrap.Invoke),
			new LuaMethod("New", UnityEvent_floatWrap._CreateUnityEvent_float),
			new LuaMethod("GetClassType", UnityEvent_floatWrap.GetClassType)
		};
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "UnityEvent_float", typeof(UnityEvent<float>), regs, fields, typeof(UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEvent_float(IntPtr L)
	{
		// There is no constructor path, so Lua code can only work with event instances it is
		// given.
		LuaDLL.luaL_error(L, "UnityEngine.Events.UnityEvent<float> class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEvent_floatWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEvent<float> unityEvent = (UnityEvent<float>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<float>");
		UnityAction<float> call = null;
		LuaTypes luaTypes = LuaDLL.lua_type_32(L, 2);
		// A non-function argument is cast to UnityAction<float>, and the listener map is left
		// untouched.
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			call = (UnityAction<float>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityAction<float>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// Firing the event with, for example, 1.5 queues work through
			// LuaDelegateColletor.AddFuncDelegate. That work pushes 1.5 onto the captured L and
			// calls func inside the BeginPCall/EndPCall pair.
			call = delegate(float param0)
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int num = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(num, 1);
					func.EndPCall(num);
				});
			};
			// If the same (event, function) key is added twice, the second delegate overwrites the
			// stored one, but both stay subscribed on the event.
			luaListeners[(unityEvent, func)] = call;
		}
		unityEvent.AddListener(call);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEvent<float> unityEvent = (UnityEvent<float>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<float>");
		UnityAction<float> call = null;
		LuaTypes luaTypes = LuaDLL.lua_type_32(L, 2);
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			call = (UnityAction<float>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityAction<float>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// If nothing was stored for the key, call is left null when it reaches RemoveListener.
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
		UnityEvent<float> unityEvent = (UnityEvent<float>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<float>");
		// GetNumber returns a double, and the cast to float rounds it: 0.1 becomes
		// 0.100000001490116..., the nearest float.
		float arg = (float)LuaScriptMgr.GetNumber(L, 2);
		unityEvent.Invoke(arg);
		return 0;
	}
}
