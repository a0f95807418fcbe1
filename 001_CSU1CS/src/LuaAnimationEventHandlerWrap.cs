/*
 * Binds LuaAnimationEventHandler to Lua with MonoBehaviour as its base type. Scripts can call
 * OnTrigger, compare two handlers with ==, and read or assign the onTrigger delegate, but they
 * cannot construct a handler. Assigning a Lua function to onTrigger wraps it in a C# delegate
 * that, when fired with an event time, passes that time back into the function.
 */
using System;
using LuaInterface;
using UnityEngine;

public class LuaAnimationEventHandlerWrap
{
	public LuaAnimationEventHandlerWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] a = new LuaMethod[4]
		{
			new LuaMethod("OnTrigger", OnTrigger),
			new LuaMethod("New", _CreateLuaAnimationEventHandler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] b = new LuaField[1]
		{
			new LuaField("onTrigger", get_onTrigger, set_onTrigger)
		};
		LuaScriptMgr.RegisterLib(L, "LuaAnimationEventHandler", typeof(LuaAnimationEventHandler), a, b, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Always raises a Lua error, so Lua code cannot create instances through New.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaAnimationEventHandler(System.IntPtr L)
	{
		LuaDLL.luaL_error(L, "LuaAnimationEventHandler class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Pushes the current delegate as stored, whether it came from C# or from a wrapped Lua
	/// function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onTrigger(System.IntPtr L)
	{
		object a = null;
		a = LuaScriptMgr.GetLuaObject(L, 1);
		LuaAnimationEventHandler b = (LuaAnimationEventHandler)a;
		if (b == (LuaAnimationEventHandler)null)
		{
			LuaTypes c = LuaDLL.lua_type_32(L, 1);
			if (c == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTrigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTrigger on a nil value");
			}
		}

		LuaScriptMgr.Push(L, b.onTrigger);
		return 1;
	}

	/// <summary>
	/// Slot 3 holds the new value. If it is not a Lua function, it is fetched with GetNetObject and
	/// cast to AnEventDelegate. If it is a Lua function, that function and L are captured in a
	/// closure.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onTrigger(System.IntPtr L)
	{
		object a = null;
		a = LuaScriptMgr.GetLuaObject(L, 1);
		LuaAnimationEventHandler b = (LuaAnimationEventHandler)a;
		if (b == (LuaAnimationEventHandler)null)
		{
			LuaTypes c = LuaDLL.lua_type_32(L, 1);
			if (c == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onTrigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onTrigger on a nil value");
			}
		}

		LuaTypes d = LuaDLL.lua_type_32(L, 3);
		if (d != LuaTypes.LUA_TFUNCTION)
		{
			b.onTrigger = (AnEventDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(AnEventDelegate));
		}
		else
		{
			LuaFunction luaFunction = LuaScriptMgr.ToLuaFunction(L, 3);

			// Each firing does not call Lua directly. It hands a callback to
			// LuaDelegateColletor.AddFuncDelegate, and that callback pushes param0 as the only
			// argument between BeginPCall and EndPCall.
			b.onTrigger = delegate(float param0)
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int num = luaFunction.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					luaFunction.PCall(num, 1);
					luaFunction.EndPCall(num);
				});
			};
		}

		return 0;
	}

	/// <summary>
	/// Slot 1 is the handler itself, fetched with GetUnityObjectSelf, and slot 2 is the event time
	/// narrowed to float; exactly two arguments are expected.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnTrigger(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaAnimationEventHandler luaAnimationEventHandler = (LuaAnimationEventHandler)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaAnimationEventHandler");
		float eventTime = (float)LuaScriptMgr.GetNumber(L, 2);
		luaAnimationEventHandler.OnTrigger(eventTime);
		return 0;
	}

	/// <summary>
	/// Registered as __eq, so Lua's == on two handlers ends up here. Both sides pass through as
	/// UnityEngine.Object and Unity's overloaded ==, so a destroyed object equals null. Two values
	/// that are not Unity objects both become null and compare as true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object a = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object b = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool a2 = a == b;
		LuaScriptMgr.Push(L, a2);
		return 1;
	}

	private static System.Type classType = typeof(LuaAnimationEventHandler);
}
