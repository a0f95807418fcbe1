/*
 * Exposes the YoumeVoiceHandler component to Lua scripts through LuaInterface, registered under
 * the name "YoumeVoiceHandler" with UnityEngine.MonoBehaviour given as its base type. Register
 * collects the static callbacks and two field accessors and hands them to
 * LuaScriptMgr.RegisterLib. Each method callback checks the argument count, reads the component
 * from stack slot 1 and its other arguments from slot 2 onward, then calls the instance method of
 * the same name. It pushes any return value and returns how many results it pushed. The two
 * setters wrap a Lua function in a C# delegate that passes the actual Lua call to
 * LuaDelegateColletor.
 */
using System;
using LuaInterface;

public class YoumeVoiceHandlerWrap
{
	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua code uses. "__eq" is the Lua equality
		// metamethod, so `==` between two handlers in Lua is answered by Lua_Eq. "New" maps to a
		// callback that only raises an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnEvent", OnEvent),
			new LuaMethod("OnMemberChange", OnMemberChange),
			new LuaMethod("InitApi", InitApi),
			new LuaMethod("UnInitApi", UnInitApi),
			new LuaMethod("SetServerRegion", SetServerRegion),
			new LuaMethod("JoinChannel", JoinChannel),
			new LuaMethod("LeaveChannel", LeaveChannel),
			new LuaMethod("GetSpeakerStatus", GetSpeakerStatus),
			new LuaMethod("SetSpeakerStatus", SetSpeakerStatus),
			new LuaMethod("GetMicStatus", GetMicStatus),
			new LuaMethod("SetMicStatus", SetMicStatus),
			new LuaMethod("SetVolume", SetVolume),
			new LuaMethod("GetVolume", GetVolume),
			new LuaMethod("SetAutoSendStatus", SetAutoSendStatus),
			new LuaMethod("SetListenOtherVoice", SetListenOtherVoice),
			new LuaMethod("GetChannelUserList", GetChannelUserList),
			new LuaMethod("New", _CreateYoumeVoiceHandler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// These are exposed as fields rather than methods. Reading handler.onEventLua in Lua runs
		// the getter, and assigning to it runs the setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onEventLua", get_onEventLua, set_onEventLua),
			new LuaField("onMemberChangeLua", get_onMemberChangeLua, set_onMemberChangeLua),
		};

		LuaScriptMgr.RegisterLib(L, "YoumeVoiceHandler", typeof(YoumeVoiceHandler), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateYoumeVoiceHandler(IntPtr L)
	{
		// Lua cannot construct instances this way. luaL_error does not return normally, so the
		// return value is never used.
		LuaDLL.luaL_error(L, "YoumeVoiceHandler class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once and pushed by GetClassType on every call.
	/// </summary>
	static Type classType = typeof(YoumeVoiceHandler);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onEventLua(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)o;

		// When slot 1 does not resolve to a handler, the message depends on the value's type: a
		// table gets "unknown member", anything else gets "index on a nil value". Because
		// luaL_error does not return, the dereference of obj below is not reached with null.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEventLua");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEventLua on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onEventLua);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMemberChangeLua(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)o;

		// Same null handling as get_onEventLua, with this field's name in the messages.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onMemberChangeLua");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onMemberChangeLua on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onMemberChangeLua);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onEventLua(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)o;

		// Same check as the getters, so assigning the field on a non-handler raises the same
		// errors.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEventLua");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEventLua on a nil value");
			}
		}

		// The value being assigned is read from stack slot 3.
		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		// A value that is not a Lua function is converted with GetNetObject and cast to
		// YoumeFuncDelegate. An object of another type makes this cast throw.
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onEventLua = (YoumeFuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(YoumeFuncDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The closure captures func and L. When the C# side invokes it with four values, it
			// does not call Lua here. It hands a delegate to LuaDelegateColletor.AddFuncDelegate,
			// so the timing of the Lua call is decided by that collector.
			obj.onEventLua = (int param0, int param1, string param2, string param3) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.Push(L, param1);
					LuaScriptMgr.Push(L, param2);
					LuaScriptMgr.Push(L, param3);
					// The 4 must match the number of values pushed after BeginPCall. Adding a
					// parameter to YoumeFuncDelegate means adding both a Push and 1 to this count.
					func.PCall(top, 4);
					func.EndPCall(top);
				});
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onMemberChangeLua(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onMemberChangeLua");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onMemberChangeLua on a nil value");
			}
		}

		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		// Same split as set_onEventLua: a non-function is cast to YoumeChangeDelegate, and a
		// function is wrapped.
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onMemberChangeLua = (YoumeChangeDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(YoumeChangeDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Single-argument version of the onEventLua wrapper. It pushes one string and calls
			// PCall with a count of 1.
			obj.onMemberChangeLua = (string param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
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
	static int OnEvent(IntPtr L)
	{
		// The count includes slot 1. A call such as handler:OnEvent(s) in Lua passes the handler
		// as the first argument, so 2 means the handler plus one string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnMemberChange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnMemberChange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitApi(IntPtr L)
	{
		// Five slots: the handler, two strings, a number and a string.
		LuaScriptMgr.CheckArgsCount(L, 5);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// Lua numbers arrive as double. The int cast drops the fraction, so 3.9 becomes 3.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		int o = obj.InitApi(arg0, arg1, arg2, arg3);
		// The int result of InitApi is pushed back as the single Lua return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnInitApi(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		int o = obj.UnInitApi();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetServerRegion(IntPtr L)
	{
		// The handler plus a number (truncated to int) and a string. Nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 3);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.SetServerRegion(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JoinChannel(IntPtr L)
	{
		// The handler, two strings, a number and a boolean, read in that order from slots 2 to 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		int o = obj.JoinChannel(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeaveChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		int o = obj.LeaveChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpeakerStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		bool o = obj.GetSpeakerStatus();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpeakerStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		// The status is passed as an int, not a boolean. A Lua value of 1.0 arrives as 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetSpeakerStatus(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMicStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		bool o = obj.GetMicStatus();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMicStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetMicStatus(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		// The number is converted to uint, so a fractional part is dropped: 75.6 becomes 75.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
		obj.SetVolume(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		int o = obj.GetVolume();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAutoSendStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		// GetBoolean reads slot 2 as a Lua boolean.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetAutoSendStatus(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetListenOtherVoice(IntPtr L)
	{
		// The handler, a string and a boolean. The int result is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 3);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		int o = obj.SetListenOtherVoice(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannelUserList(IntPtr L)
	{
		// The handler, a string, a number truncated to int and a boolean, read from slots 2 to 4.
		LuaScriptMgr.CheckArgsCount(L, 4);
		YoumeVoiceHandler obj = (YoumeVoiceHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "YoumeVoiceHandler");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		int o = obj.GetChannelUserList(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `as` turns any operand that is not a UnityEngine.Object into null instead of throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which treats a destroyed object as equal
		// to null. Two destroyed handlers therefore compare equal in Lua, and so do a destroyed
		// handler and a non-Unity operand.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
