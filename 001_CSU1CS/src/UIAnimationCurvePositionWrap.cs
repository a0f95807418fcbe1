/*
 * Exposes UIAnimationCurvePosition to Lua. Register names UIAnimationCurveBase as the parent type
 * and lists endTransform together with four method wrappers. Each wrapper pulls the object from
 * stack slot 1, checks the argument count and forwards the call. The field accessors report a
 * missing object as a Lua error whose text depends on whether slot 1 held a table.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UIAnimationCurvePosition: its methods and a getter and setter per field.
/// </summary>
public class UIAnimationCurvePositionWrap
{
	/// <summary>
	/// Cached Type that GetClassType pushes back to Lua.
	/// </summary>
	private static Type classType = typeof(UIAnimationCurvePosition);

	public static void Register(IntPtr L)
	{
		// StartDo, PlayDo and UpdateDo also appear in UIAnimationCurveBaseWrap. These entries bind
		// them for this type's own Lua name.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("ResetStartPosition", ResetStartPosition),
			new LuaMethod("StartDo", StartDo),
			new LuaMethod("PlayDo", PlayDo),
			new LuaMethod("UpdateDo", UpdateDo),
			new LuaMethod("New", _CreateUIAnimationCurvePosition),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("endTransform", get_endTransform, set_endTransform),
		};

		// The table only holds endTransform; animCurve and isWorking are bound in
		// UIAnimationCurveBaseWrap, which this call names as the parent type.
		LuaScriptMgr.RegisterLib(L, "UIAnimationCurvePosition", typeof(UIAnimationCurvePosition), methods, fields, typeof(UIAnimationCurveBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIAnimationCurvePosition(IntPtr L)
	{
		// A Lua call to New raises an error instead of creating an object.
		LuaDLL.luaL_error(L, "UIAnimationCurvePosition class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endTransform(IntPtr L)
	{
		// The object is read from slot 1. A table there gives the "unknown member" error; any
		// other value gives the "nil value" error.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endTransform on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.endTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endTransform on a nil value");
			}
		}

		// Reads the value from slot 3 and converts it with GetUnityObject, using Transform as the
		// expected type.
		obj.endTransform = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetStartPosition(IntPtr L)
	{
		// Exactly one argument, the object itself, is allowed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurvePosition");
		obj.ResetStartPosition();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurvePosition");
		obj.StartDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurvePosition");
		obj.PlayDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurvePosition");
		obj.UpdateDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Unity's == overload counts a destroyed object as null. Two values that are not Unity
		// objects both cast to null and compare true.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
