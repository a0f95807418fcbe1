/*
 * Exposes UIAnimationCurveBase to Lua. Register builds arrays of method wrappers and field
 * accessors and passes them to LuaScriptMgr.RegisterLib under the name UIAnimationCurveBase, with
 * WELLANOMonoBehaviour as the parent type. Each wrapper takes its target object from Lua stack
 * slot 1 and reads any further arguments from later slots. It then calls the matching C# member
 * and returns the count of values it pushed back to Lua. Register has to run on a Lua state before
 * scripts there can use these names.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UIAnimationCurveBase: its methods and a getter and setter per field.
/// </summary>
public class UIAnimationCurveBaseWrap
{
	/// <summary>
	/// Cached Type that GetClassType pushes, so every call hands Lua the same Type object.
	/// </summary>
	private static Type classType = typeof(UIAnimationCurveBase);

	public static void Register(IntPtr L)
	{
		// Each string is the name Lua sees. New and __eq map to _CreateUIAnimationCurveBase and
		// Lua_Eq rather than to members of the class.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("UpdateDo", UpdateDo),
			new LuaMethod("StartDo", StartDo),
			new LuaMethod("PlayDo", PlayDo),
			new LuaMethod("Start", Start),
			new LuaMethod("OnAnimationEnd", OnAnimationEnd),
			new LuaMethod("Update", Update),
			new LuaMethod("Play", Play),
			new LuaMethod("New", _CreateUIAnimationCurveBase),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Every Lua read or write of these three names runs the paired static getter or setter
		// below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("animCurve", get_animCurve, set_animCurve),
			new LuaField("onAnimationEnd", get_onAnimationEnd, set_onAnimationEnd),
			new LuaField("isWorking", get_isWorking, set_isWorking),
		};

		LuaScriptMgr.RegisterLib(L, "UIAnimationCurveBase", typeof(UIAnimationCurveBase), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIAnimationCurveBase(IntPtr L)
	{
		// Calling New from Lua raises a Lua error instead of building an object.
		LuaDLL.luaL_error(L, "UIAnimationCurveBase class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_animCurve(IntPtr L)
	{
		// The object comes from slot 1. If it maps to no object, the error message separates a Lua
		// table (the member name is not bound) from any other value, such as nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name animCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animCurve on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.animCurve);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_animCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name animCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animCurve on a nil value");
			}
		}

		// The new value is read from slot 3, skipping slot 2, and GetNetObject converts it with
		// AnimationCurve as the expected type.
		obj.animCurve = (UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AnimationCurve));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onAnimationEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onAnimationEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onAnimationEnd on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onAnimationEnd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onAnimationEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onAnimationEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onAnimationEnd on a nil value");
			}
		}

		UIAniCurvePositionEventDelegate arg0 = null;
		// A Lua function gets wrapped in a C# delegate. Any other value is converted as an
		// existing UIAniCurvePositionEventDelegate.
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UIAniCurvePositionEventDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIAniCurvePositionEventDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Invoking the wrapper does not call Lua at once; it queues a closure with
			// LuaDelegateColletor.AddFuncDelegate. When that closure runs, it pushes param0 as the
			// single argument and calls func, bracketed by BeginPCall and EndPCall around the
			// saved top. L and func are captured from this setter call.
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

		obj.onAnimationEnd = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isWorking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isWorking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isWorking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isWorking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isWorking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isWorking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isWorking on a nil value");
			}
		}

		// The new flag is read from slot 3, as with the other setters.
		obj.isWorking = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateDo(IntPtr L)
	{
		// Only the object itself is accepted as an argument. GetUnityObjectSelf fetches it from
		// slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.UpdateDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.StartDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.PlayDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Start(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.Start();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnimationEnd(IntPtr L)
	{
		// Takes two arguments, the object and a Lua number. The number is narrowed to float before
		// the call, so 0.1 arrives as the nearest float value, 0.1f.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.OnAnimationEnd(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Play(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveBase obj = (UIAnimationCurveBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveBase");
		obj.Play();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Both operands go through `as UnityEngine.Object`, so any other kind of value becomes
		// null. The comparison uses Unity's == overload, which treats a destroyed object as equal
		// to null. Two non-Unity values therefore both become null and compare true.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
