/*
 * Exposes LuaEventHandler to Lua: eight event methods, RemoveAllListeners, and seven callback
 * fields that each have a getter and a setter. Register gathers these into tables for
 * LuaScriptMgr.RegisterLib. After that, Lua reaches each member through a static wrapper that
 * reads the Lua stack and returns the number of values it pushed. Each setter accepts either a
 * FuncDelegate or a Lua function. A Lua function is wrapped so that firing the field does not run
 * Lua immediately: the call is queued on LuaDelegateColletor and runs when that queue is next
 * drained. The getters hand back whatever delegate is stored.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for LuaEventHandler: its methods and a getter and setter per field.
/// </summary>
public class LuaEventHandlerWrap
{
	/// <summary>
	/// Returned unchanged by GetClassType.
	/// </summary>
	private static Type classType = typeof(LuaEventHandler);

	/// <summary>
	/// This has to run on a Lua state before scripts use LuaEventHandler. Renaming an entry changes
	/// the name Lua code must use.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Bound method names match the C# methods, except "New", which only raises an error, and
		// "__eq", which is the Lua equality metamethod.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("RemoveAllListeners", RemoveAllListeners),
			new LuaMethod("OnSubmit", OnSubmit),
			new LuaMethod("OnPointerDown", OnPointerDown),
			new LuaMethod("OnPointerUp", OnPointerUp),
			new LuaMethod("OnPointerExit", OnPointerExit),
			new LuaMethod("OnUpdateSelected", OnUpdateSelected),
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("OnPointerEnter", OnPointerEnter),
			new LuaMethod("New", _CreateLuaEventHandler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Lua field names match the C# field names exactly, for example "onPointDown" and not
		// "onPointerDown". Each has its own getter and setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onPointDown", get_onPointDown, set_onPointDown),
			new LuaField("onPointUp", get_onPointUp, set_onPointUp),
			new LuaField("onPointExit", get_onPointExit, set_onPointExit),
			new LuaField("onUpdateSelected", get_onUpdateSelected, set_onUpdateSelected),
			new LuaField("onPointClick", get_onPointClick, set_onPointClick),
			new LuaField("onSubmit", get_onSubmit, set_onSubmit),
			new LuaField("onPointEnter", get_onPointEnter, set_onPointEnter),
		};

		// Registers the class with WELLANOMonoBehaviour passed as its base type.
		LuaScriptMgr.RegisterLib(L, "LuaEventHandler", typeof(LuaEventHandler), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaEventHandler(IntPtr L)
	{
		// luaL_error raises, so LuaEventHandler.New always fails in Lua and the return is never
		// reached.
		LuaDLL.luaL_error(L, "LuaEventHandler class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached Type as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointDown(IntPtr L)
	{
		// Slot 1 is the object being indexed, and it is cast to LuaEventHandler.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			// When no object is found, a Lua table in slot 1 gets "unknown member name" and any
			// other value gets the nil-index message. Because luaL_error raises, the push below
			// runs only for a non-null handler.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointDown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointDown on a nil value");
			}
		}

		// Pushes the stored delegate, which is the wrapper delegate if the field was set from a
		// Lua function.
		LuaScriptMgr.Push(L, obj.onPointDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointDown(IntPtr L)
	{
		// Slot 1 is the handler and slot 3 is the assigned value. Slot 2 is not read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointDown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointDown on a nil value");
			}
		}

		FuncDelegate arg0 = null;
		// A Lua function in slot 3 is wrapped. Any other value is converted.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			// Non-function values are fetched with GetNetObject and cast to FuncDelegate.
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			// The Lua function is captured once and reused by every later firing of the delegate.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The wrapper only enqueues. The Lua function runs on the next
			// LuaDelegateColletor.RunAll, with param0 as its single argument, so the Lua side sees
			// each event a frame-drain late and in the order the events were queued.
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					// BeginPCall records the top, one argument is pushed, PCall runs with that
					// argument, and EndPCall(top) restores the stack.
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		// This is a plain assignment: setting onPointDown replaces the previous delegate.
		obj.onPointDown = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointUp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			// Same error split as the onPointDown getter: a table gets the unknown-member text,
			// and anything else gets the nil-index text.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointUp on a nil value");
			}
		}

		// Pushes onPointUp as one result.
		LuaScriptMgr.Push(L, obj.onPointUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointUp(IntPtr L)
	{
		// Setter for onPointUp, with slot 1 the handler and slot 3 the value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointUp on a nil value");
			}
		}

		FuncDelegate arg0 = null;
		// The type check on slot 3 chooses between conversion and wrapping, as in the other
		// setters.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The queued call runs later, on the next RunAll, not when onPointUp fires.
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		// Replaces any earlier onPointUp delegate.
		obj.onPointUp = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointExit(IntPtr L)
	{
		// Getter for onPointExit. A missing object in slot 1 raises a Lua error before the field
		// is read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointExit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointExit on a nil value");
			}
		}

		// Pushes onPointExit as one result.
		LuaScriptMgr.Push(L, obj.onPointExit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointExit(IntPtr L)
	{
		// Setter for onPointExit, reading the value from slot 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointExit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointExit on a nil value");
			}
		}

		FuncDelegate arg0 = null;
		// A Lua function is wrapped and anything else is converted with GetNetObject.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Firing onPointExit only queues the Lua call, passing the event data as its one
			// argument.
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		// Replaces any earlier onPointExit delegate.
		obj.onPointExit = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onUpdateSelected(IntPtr L)
	{
		// Getter for onUpdateSelected, with the same null handling.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUpdateSelected");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUpdateSelected on a nil value");
			}
		}

		// Pushes onUpdateSelected as one result.
		LuaScriptMgr.Push(L, obj.onUpdateSelected);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onUpdateSelected(IntPtr L)
	{
		// Setter for onUpdateSelected. Slot 2 is not read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUpdateSelected");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUpdateSelected on a nil value");
			}
		}

		FuncDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The queued closure keeps param0 alive until RunAll runs it.
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		// Replaces any earlier onUpdateSelected delegate.
		obj.onUpdateSelected = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointClick(IntPtr L)
	{
		// Getter for onPointClick, with the same error split for a table versus a nil value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointClick on a nil value");
			}
		}

		// Pushes onPointClick as one result.
		LuaScriptMgr.Push(L, obj.onPointClick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointClick(IntPtr L)
	{
		// Setter for onPointClick, reading the value from slot 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointClick on a nil value");
			}
		}

		FuncDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Firing onPointClick only enqueues the Lua call for the next RunAll.
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		// Replaces any earlier onPointClick delegate.
		obj.onPointClick = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onSubmit(IntPtr L)
	{
		// Getter for onSubmit, with the same null handling.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSubmit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onSubmit on a nil value");
			}
		}

		// Pushes onSubmit as one result.
		LuaScriptMgr.Push(L, obj.onSubmit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onSubmit(IntPtr L)
	{
		// Setter for onSubmit, reading the value from slot 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onSubmit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onSubmit on a nil value");
			}
		}

		FuncDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The Lua function runs later, from the queue, with the submit event data as its
			// single argument.
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		// Replaces any earlier onSubmit delegate.
		obj.onSubmit = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointEnter(IntPtr L)
	{
		// Getter for onPointEnter, with the same null handling.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointEnter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointEnter on a nil value");
			}
		}

		// Pushes onPointEnter as one result.
		LuaScriptMgr.Push(L, obj.onPointEnter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointEnter(IntPtr L)
	{
		// Setter for onPointEnter, reading the value from slot 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaEventHandler obj = (LuaEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointEnter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointEnter on a nil value");
			}
		}

		FuncDelegate arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Firing onPointEnter only queues the Lua call.
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		// Replaces any earlier onPointEnter delegate.
		obj.onPointEnter = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAllListeners(IntPtr L)
	{
		// Takes only self, and the argument count is checked against 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		// Calls RemoveAllListeners on the resolved instance. What it clears is defined in
		// LuaEventHandler.
		obj.RemoveAllListeners();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSubmit(IntPtr L)
	{
		// The event method wrappers take self in slot 1 and the event data in slot 2, and the
		// count is checked against 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		// OnSubmit takes BaseEventData and not PointerEventData, so slot 2 is fetched as that
		// type.
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnSubmit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerDown(IntPtr L)
	{
		// Same shape as OnSubmit, with slot 2 fetched as PointerEventData.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerDown(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerUp(IntPtr L)
	{
		// Runs OnPointerUp synchronously, with PointerEventData from slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerUp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerExit(IntPtr L)
	{
		// Runs OnPointerExit synchronously, with PointerEventData from slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerExit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateSelected(IntPtr L)
	{
		// OnUpdateSelected, like OnSubmit, reads slot 2 as BaseEventData.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnUpdateSelected(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerClick(IntPtr L)
	{
		// Runs OnPointerClick synchronously, with PointerEventData from slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerClick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerEnter(IntPtr L)
	{
		// Runs OnPointerEnter synchronously, with PointerEventData from slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaEventHandler obj = (LuaEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerEnter(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Values that are not UnityEngine.Object become null through the "as" casts.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == makes a destroyed handler equal to null, and so equal to any
		// non-Unity value passed in.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
