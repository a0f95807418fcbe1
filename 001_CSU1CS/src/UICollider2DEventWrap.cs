/*
 * Exposes UICollider2DEvent to Lua. Register binds three trigger method wrappers and three
 * delegate fields, with WELLANOMonoBehaviour as the parent type. Lua code can call the trigger
 * methods directly with a Collider2D argument, or read and assign the delegates. A Lua function
 * assigned to a delegate field is wrapped so that each invocation queues a call back into Lua
 * rather than running it inline.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UICollider2DEvent: its methods and a getter and setter per field.
/// </summary>
public class UICollider2DEventWrap
{
	/// <summary>
	/// Cached Type that GetClassType returns.
	/// </summary>
	private static Type classType = typeof(UICollider2DEvent);

	public static void Register(IntPtr L)
	{
		// Lua gets the names with a capital "On" for the methods and a lower-case "on" for the
		// fields, so both kinds can be reached under separate keys.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnTriggerStay2D", OnTriggerStay2D),
			new LuaMethod("OnTriggerEnter2D", OnTriggerEnter2D),
			new LuaMethod("OnTriggerExit2D", OnTriggerExit2D),
			new LuaMethod("New", _CreateUICollider2DEvent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// All three fields hold FuncBehaviourDelegate values and share the same setter logic.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onTriggerStay2D", get_onTriggerStay2D, set_onTriggerStay2D),
			new LuaField("onTriggerEnter2D", get_onTriggerEnter2D, set_onTriggerEnter2D),
			new LuaField("onTriggerExit2D", get_onTriggerExit2D, set_onTriggerExit2D),
		};

		LuaScriptMgr.RegisterLib(L, "UICollider2DEvent", typeof(UICollider2DEvent), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUICollider2DEvent(IntPtr L)
	{
		// Calling New from Lua raises an error instead of creating an object.
		LuaDLL.luaL_error(L, "UICollider2DEvent class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onTriggerStay2D(IntPtr L)
	{
		// Slot 1 holds the object. The error text separates a Lua table ("unknown member") from
		// nil or any other value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerStay2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerStay2D on a nil value");
			}
		}

		// Pushes the current delegate back to Lua as it is stored.
		LuaScriptMgr.Push(L, obj.onTriggerStay2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onTriggerStay2D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerStay2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerStay2D on a nil value");
			}
		}

		FuncBehaviourDelegate arg0 = null;
		// A Lua function is wrapped below; any other value in slot 3 is converted as an existing
		// FuncBehaviourDelegate.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncBehaviourDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncBehaviourDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Each invocation hands a closure to LuaDelegateColletor.AddFuncDelegate instead of
			// calling Lua at once. When that closure runs, it pushes param0 as the single argument
			// and calls func between BeginPCall and EndPCall with the saved top. L and func are
			// captured from this setter call.
			arg0 = (param0) =>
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

		// Assigning replaces any delegate that was stored before.
		obj.onTriggerStay2D = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onTriggerEnter2D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerEnter2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerEnter2D on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onTriggerEnter2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onTriggerEnter2D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerEnter2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerEnter2D on a nil value");
			}
		}

		// Same conversion as the stay setter: a Lua function gets wrapped, and anything else goes
		// through GetNetObject.
		FuncBehaviourDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncBehaviourDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncBehaviourDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Each invocation queues the Lua call through LuaDelegateColletor rather than running
			// it inside the trigger callback.
			arg0 = (param0) =>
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

		obj.onTriggerEnter2D = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onTriggerExit2D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerExit2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerExit2D on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onTriggerExit2D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onTriggerExit2D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UICollider2DEvent obj = (UICollider2DEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTriggerExit2D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTriggerExit2D on a nil value");
			}
		}

		FuncBehaviourDelegate arg0 = null;
		// Same conversion as the other two setters, reading the value from slot 3.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncBehaviourDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncBehaviourDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Queues the Lua call with param0 as its single argument, in the same way as the other
			// setters.
			arg0 = (param0) =>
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

		obj.onTriggerExit2D = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnTriggerStay2D(IntPtr L)
	{
		// Takes two arguments: the object in slot 1 and a Collider2D in slot 2, fetched through
		// GetUnityObject.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UICollider2DEvent obj = (UICollider2DEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICollider2DEvent");
		UnityEngine.Collider2D arg0 = (UnityEngine.Collider2D)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Collider2D));
		obj.OnTriggerStay2D(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnTriggerEnter2D(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UICollider2DEvent obj = (UICollider2DEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICollider2DEvent");
		UnityEngine.Collider2D arg0 = (UnityEngine.Collider2D)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Collider2D));
		obj.OnTriggerEnter2D(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnTriggerExit2D(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UICollider2DEvent obj = (UICollider2DEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UICollider2DEvent");
		UnityEngine.Collider2D arg0 = (UnityEngine.Collider2D)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Collider2D));
		obj.OnTriggerExit2D(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not Unity objects become null through `as`. Unity's == overload also
		// treats a destroyed object as null, so such values compare equal to one another.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
