/*
 * Exposes LuaDragEventHandler to Lua. Register builds two tables and hands both to
 * LuaScriptMgr.RegisterLib: one of method wrappers, and one of getter and setter pairs for each
 * field. Each wrapper reads its arguments off the Lua stack, calls the matching member and returns
 * how many results it pushed. When a Lua function is assigned to one of the three fields, the
 * setter wraps it in a FuncDelegate. When the handler fires that delegate, it only queues the Lua
 * call on LuaDelegateColletor, so the Lua function runs later, when that queue is drained, and not
 * inside the drag event itself.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for LuaDragEventHandler: its methods and a getter and setter per field.
/// </summary>
public class LuaDragEventHandlerWrap
{
	/// <summary>
	/// GetClassType pushes this cached Type each time Lua asks for the bound type.
	/// </summary>
	private static Type classType = typeof(LuaDragEventHandler);

	/// <summary>
	/// This must run against a Lua state before any script touches LuaDragEventHandler. The strings
	/// in both tables are the exact names Lua code uses.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// "New" is bound to a function that only raises an error. "__eq" supplies the equality Lua
		// uses when it compares two handler values.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("New", _CreateLuaDragEventHandler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a field name with its getter and setter. A field added to
		// LuaDragEventHandler can be reached from Lua only once it is listed here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onDrag", get_onDrag, set_onDrag),
			new LuaField("onBeginDrag", get_onBeginDrag, set_onBeginDrag),
			new LuaField("onEndDrag", get_onEndDrag, set_onEndDrag),
		};

		// WELLANOMonoBehaviour is passed as the base type of the registered class.
		LuaScriptMgr.RegisterLib(L, "LuaDragEventHandler", typeof(LuaDragEventHandler), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each wrapper as callable from native Lua code under ahead-of-time
	/// compilation, so these wrappers have to stay static.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaDragEventHandler(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so calling New from Lua
		// always fails and the return is never reached.
		LuaDLL.luaL_error(L, "LuaDragEventHandler class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onDrag(IntPtr L)
	{
		// Slot 1 holds the value being indexed. A null result means it did not resolve to an
		// object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			// The error text depends on what slot 1 was: a Lua table gets "unknown member name",
			// and anything else, such as nil, gets the nil-index message. Because luaL_error
			// raises, the push below runs only with a non-null object.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDrag on a nil value");
			}
		}

		// Pushes the stored delegate. If the field was set from a Lua function, this is the
		// wrapping FuncDelegate, not the original function.
		LuaScriptMgr.Push(L, obj.onDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onDrag(IntPtr L)
	{
		// Slot 1 is the handler and slot 3 is the new value. Slot 2 is not read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onDrag on a nil value");
			}
		}

		FuncDelegate arg0 = null;
		// The type of the value in slot 3 decides how it becomes a FuncDelegate.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			// Any value that is not a function goes through GetNetObject and is cast to
			// FuncDelegate.
			arg0 = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Firing this delegate does not call Lua. It enqueues a closure on
			// LuaDelegateColletor, and the closure holds param0 until the next RunAll executes it.
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					// BeginPCall records the stack top. The event argument is pushed as the only
					// parameter, PCall runs the function with that one argument, and EndPCall(top)
					// returns the stack to the recorded top.
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		// This is a plain assignment, so the new delegate replaces any previous one instead of
		// being added to it.
		obj.onDrag = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onBeginDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onBeginDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onBeginDrag on a nil value");
			}
		}

		// Uses the same lookup and error path as get_onDrag, here for onBeginDrag.
		LuaScriptMgr.Push(L, obj.onBeginDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onBeginDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onBeginDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onBeginDrag on a nil value");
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
			// As with onDrag, firing onBeginDrag only queues the Lua call for the next RunAll.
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

		// Replaces any earlier onBeginDrag delegate.
		obj.onBeginDrag = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onEndDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEndDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEndDrag on a nil value");
			}
		}

		// Uses the same lookup and error path as the other getters, for onEndDrag.
		LuaScriptMgr.Push(L, obj.onEndDrag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onEndDrag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LuaDragEventHandler obj = (LuaDragEventHandler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onEndDrag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onEndDrag on a nil value");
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
			// The onEndDrag callback is queued the same way, with the event data captured as
			// param0.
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

		// Replaces any earlier onEndDrag delegate.
		obj.onEndDrag = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrag(IntPtr L)
	{
		// The method wrappers expect self in slot 1 and the event data in slot 2, and the argument
		// count is checked against 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf resolves slot 1 to the handler instance, named by the type string.
		LuaDragEventHandler obj = (LuaDragEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaDragEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		// Runs OnDrag synchronously, inside this Lua call.
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBeginDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaDragEventHandler obj = (LuaDragEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaDragEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		// Same pattern as OnDrag, for OnBeginDrag.
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEndDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaDragEventHandler obj = (LuaDragEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaDragEventHandler");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		// Same pattern as OnDrag, for OnEndDrag.
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" casts turn any value that is not a UnityEngine.Object into null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded ==, which treats a destroyed object as equal to null. So
		// two non-Unity values compare equal, and a destroyed handler compares equal to either of
		// them.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
