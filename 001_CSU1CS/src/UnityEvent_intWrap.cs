/*
 * Makes UnityEvent<int> usable from Lua as the library "UnityEvent_int", with UnityEventBase as
 * its base type. AddListener takes a .NET UnityAction<int> unchanged, or wraps a Lua function in a
 * new delegate and stores it in luaListeners under (event, function). RemoveListener looks that
 * delegate up by the same pair, so a Lua function can be detached without Lua holding the C#
 * delegate. Invoke converts the Lua number in slot 2 to int before firing, and New always errors.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class UnityEvent_intWrap
{
	private static Type classType = typeof(UnityEvent<int>);

	// The delegate made for each (event, Lua function), so RemoveListener with that function finds it.
	private static Dictionary<(object, LuaFunction), UnityAction<int>> luaListeners = new Dictionary<(object, LuaFunction), UnityAction<int>>();

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddListener", UnityEvent_intWrap.AddListener),
			new LuaMethod("RemoveListener", UnityEvent_intWrap.RemoveListener),
			new LuaMethod("Invoke", UnityEvent_intWrap.Invoke),
			new LuaMethod("New", UnityEvent_intWrap._CreateUnityEvent_int),
			new LuaMethod("GetClassType", UnityEvent_intWrap.GetClassType)
		};
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "UnityEvent_int", typeof(UnityEvent<int>), regs, fields, typeof(UnityEventBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEvent_int(IntPtr L)
	{
		// Lua cannot construct this event type, so every call to New reports an error.
		LuaDLL.luaL_error(L, "UnityEngine.Events.UnityEvent<int> class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEvent_intWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEvent<int> unityEvent = (UnityEvent<int>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<int>");
		UnityAction<int> call = null;
		LuaTypes luaTypes = LuaDLL.lua_type_32(L, 2);
		// A .NET delegate passed from Lua is subscribed directly and never goes through the
		// listener map.
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			call = (UnityAction<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityAction<int>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The generated delegate remembers func and this call's L. Each time the event fires,
			// it gives LuaDelegateColletor a closure that pushes the int and calls func inside
			// BeginPCall/EndPCall.
			call = delegate(int param0)
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int num = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(num, 1);
					func.EndPCall(num);
				});
			};
			// A repeated key overwrites the stored delegate, but the older delegate stays attached
			// to the event.
			luaListeners[(unityEvent, func)] = call;
		}
		unityEvent.AddListener(call);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveListener(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEvent<int> unityEvent = (UnityEvent<int>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<int>");
		UnityAction<int> call = null;
		LuaTypes luaTypes = LuaDLL.lua_type_32(L, 2);
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			call = (UnityAction<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityAction<int>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// A lookup miss leaves call null, and Remove ignores absent keys.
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
		UnityEvent<int> unityEvent = (UnityEvent<int>)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Events.UnityEvent<int>");
		// The double from GetNumber is truncated toward zero: 2.9 becomes 2, and -2.9 becomes -2.
		int arg = (int)LuaScriptMgr.GetNumber(L, 2);
		unityEvent.Invoke(arg);
		return 0;
	}
}
