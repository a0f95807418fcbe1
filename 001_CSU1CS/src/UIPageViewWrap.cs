/*
 * Exposes the UIPageView component to Lua scripts. Register gives LuaScriptMgr a table of callable
 * methods and a table of named fields, and each entry is backed by one of the static callbacks
 * below. Every callback receives the Lua state L, reads its arguments from the Lua stack by slot
 * index, and returns how many results it pushed back. The field getters and setters share one
 * pattern: fetch the instance from slot 1, raise a Lua error naming the member if it is absent,
 * then read or write that member. The page-changed handler is the one member that turns a Lua
 * function into a C# delegate.
 */
using System;
using UnityEngine;
using DG.Tweening;
using LuaInterface;

public class UIPageViewWrap
{
	/// <summary>
	/// Must run against a Lua state before scripts can use UIPageView. The strings in these arrays
	/// are the names scripts see, so renaming an entry changes the script-facing API even when the
	/// C# member keeps its name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// "__eq" is the Lua metamethod name, so Lua's == operator on two UIPageView values runs
		// Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetPageMark", SetPageMark),
			new LuaMethod("ScrollToLastPage", ScrollToLastPage),
			new LuaMethod("ScrollToNextPage", ScrollToNextPage),
			new LuaMethod("New", _CreateUIPageView),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Each entry pairs a getter with a setter. "smooting" is spelled as the C# member is, and
		// scripts must use that same spelling.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("smooting", get_smooting, set_smooting),
			new LuaField("isAutoScrolling", get_isAutoScrolling, set_isAutoScrolling),
			new LuaField("autoScrollingTimeInterval", get_autoScrollingTimeInterval, set_autoScrollingTimeInterval),
			new LuaField("isLoop", get_isLoop, set_isLoop),
			new LuaField("OnPageChanged", get_OnPageChanged, set_OnPageChanged),
		};

		// The last argument is the base type, so scripts also reach the members registered for
		// WELLANOMonoBehaviour on a UIPageView.
		LuaScriptMgr.RegisterLib(L, "UIPageView", typeof(UIPageView), regs, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIPageView(IntPtr L)
	{
		// Scripts cannot create a UIPageView with New, because any call to it ends in this Lua
		// error.
		LuaDLL.luaL_error(L, "UIPageView class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type cached in classType as the one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_smooting(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		// The error is chosen by what slot 1 holds. A table gives the unknown-member message, and
		// any other value, nil included, gives the index-on-nil message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name smooting");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index smooting on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.smooting);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isAutoScrolling(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isAutoScrolling");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isAutoScrolling on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isAutoScrolling);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoScrollingTimeInterval(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name autoScrollingTimeInterval");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index autoScrollingTimeInterval on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.autoScrollingTimeInterval);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isLoop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isLoop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isLoop on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isLoop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPageChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnPageChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnPageChanged on a nil value");
			}
		}

		// Pushes the current handler as a System.Delegate.
		LuaScriptMgr.Push(L, (System.Delegate)obj.OnPageChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_smooting(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name smooting");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index smooting on a nil value");
			}
		}

		// Setters take the new value from slot 3, with the instance in slot 1. GetNumber returns a
		// double, which is narrowed to float here.
		obj.smooting = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isAutoScrolling(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isAutoScrolling");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isAutoScrolling on a nil value");
			}
		}

		obj.isAutoScrolling = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoScrollingTimeInterval(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name autoScrollingTimeInterval");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index autoScrollingTimeInterval on a nil value");
			}
		}

		obj.autoScrollingTimeInterval = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isLoop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isLoop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isLoop on a nil value");
			}
		}

		obj.isLoop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnPageChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIPageView obj = (UIPageView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnPageChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnPageChanged on a nil value");
			}
		}

		// The type of the assigned value picks the path. Anything other than a Lua function is
		// fetched as an existing Action<int,int> object, and a Lua function is wrapped.
		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.OnPageChanged = (System.Action<System.Int32,System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.Int32,System.Int32>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The wrapper does not call func itself. On each invocation it hands a callback to
			// LuaDelegateColletor.AddFuncDelegate, and that callback pushes both ints after
			// BeginPCall, calls func with 2 arguments, then ends with EndPCall. The L captured
			// here is the state the setter was called with.
			obj.OnPageChanged = (int param0, int param1) => {
				LuaDelegateColletor.AddFuncDelegate(new LuaDelegateColletor.Callback(() => {
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.Push(L, param1);
					func.PCall(top, 2);
					func.EndPCall(top);
				}));
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPageMark(IntPtr L)
	{
		// Exactly two arguments are expected: the UIPageView in slot 1 and the page number in slot
		// 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIPageView obj = (UIPageView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPageView");
		// Lua numbers are doubles and the cast truncates toward zero, so 2.9 becomes page 2 and
		// -0.5 becomes 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetPageMark(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScrollToLastPage(IntPtr L)
	{
		// Only self is expected. The int returned by UIPageView.ScrollToLastPage goes back to Lua
		// as the single result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIPageView obj = (UIPageView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPageView");
		int o = obj.ScrollToLastPage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScrollToNextPage(IntPtr L)
	{
		// Same shape as ScrollToLastPage, except it returns the int from ScrollToNextPage.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIPageView obj = (UIPageView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPageView");
		int o = obj.ScrollToNextPage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// 'as' turns any value that is not a UnityEngine.Object into null, and
		// UnityEngine.Object's == is used. Two such non-Unity values therefore compare equal,
		// since null == null gives true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached once and shared by every GetClassType call.
	/// </summary>
	static Type classType = typeof(UIPageView);
}
