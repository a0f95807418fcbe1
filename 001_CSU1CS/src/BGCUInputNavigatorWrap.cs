/*
 * Exposes BGCUInputNavigator to Lua: Register publishes OnSelect, OnDeselect, an equality operator
 * and the OnEnetrCallback field, with WELLANOMonoBehaviour as the base type. New only raises an
 * error, so Lua can reach instances that already exist but cannot build one. Setting
 * OnEnetrCallback accepts either a delegate object or a plain Lua function, and a Lua function is
 * wrapped so that each call is handed to LuaDelegateColletor.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BGCUInputNavigator: its methods and a getter and setter per field.
/// </summary>
public class BGCUInputNavigatorWrap
{
	private static Type classType = typeof(BGCUInputNavigator);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnSelect", OnSelect),
			new LuaMethod("OnDeselect", OnDeselect),
			new LuaMethod("New", _CreateBGCUInputNavigator),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("OnEnetrCallback", get_OnEnetrCallback, set_OnEnetrCallback),
		};

		LuaScriptMgr.RegisterLib(L, "BGCUInputNavigator", typeof(BGCUInputNavigator), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGCUInputNavigator(IntPtr L)
	{
		// luaL_error raises a Lua error, so any Lua call to New fails with this message.
		LuaDLL.luaL_error(L, "BGCUInputNavigator class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnEnetrCallback(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUInputNavigator obj = (BGCUInputNavigator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnEnetrCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnEnetrCallback on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OnEnetrCallback);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnEnetrCallback(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUInputNavigator obj = (BGCUInputNavigator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnEnetrCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnEnetrCallback on a nil value");
			}
		}

		BGCUInputNavigator.PressEnterCallback arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		// A value that is not a Lua function is taken as an existing PressEnterCallback delegate
		// object.
		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (BGCUInputNavigator.PressEnterCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(BGCUInputNavigator.PressEnterCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// A Lua function becomes a parameterless closure, and each invocation passes a
			// delegate to LuaDelegateColletor.AddFuncDelegate instead of calling Lua directly.
			arg0 = () =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					// The queued delegate calls the Lua function with zero arguments, between
					// BeginPCall and EndPCall around the saved stack top.
					int top = func.BeginPCall();
					func.PCall(top, 0);
					func.EndPCall(top);
				});
			};
		}

		obj.OnEnetrCallback = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSelect(IntPtr L)
	{
		// Both select callbacks take self plus one BaseEventData argument, fetched as a .NET
		// object from index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUInputNavigator obj = (BGCUInputNavigator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUInputNavigator");
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnSelect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDeselect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUInputNavigator obj = (BGCUInputNavigator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUInputNavigator");
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnDeselect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both sides are cast with as, so a non-Unity value becomes null; the comparison uses
		// UnityEngine.Object equality, under which a destroyed object also equals null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
