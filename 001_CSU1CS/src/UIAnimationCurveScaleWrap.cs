/*
 * Exposes UIAnimationCurveScale to Lua. Register binds two method wrappers and two Vector3 fields
 * under UIAnimationCurveScale, with UIAnimationCurveBase as the parent type. Getters push the
 * stored Vector3 back to Lua, and setters read a Vector3 from stack slot 3 and assign it. Every
 * accessor first turns slot 1 into the object and raises a Lua error when that fails.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UIAnimationCurveScale: its methods and a getter and setter per field.
/// </summary>
public class UIAnimationCurveScaleWrap
{
	/// <summary>
	/// Cached Type that GetClassType returns to Lua.
	/// </summary>
	private static Type classType = typeof(UIAnimationCurveScale);

	public static void Register(IntPtr L)
	{
		// PlayDo and UpdateDo are bound here again for this type's Lua name; the other members
		// come from the UIAnimationCurveBase registration.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("PlayDo", PlayDo),
			new LuaMethod("UpdateDo", UpdateDo),
			new LuaMethod("New", _CreateUIAnimationCurveScale),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("startLocalScale", get_startLocalScale, set_startLocalScale),
			new LuaField("endLocalScale", get_endLocalScale, set_endLocalScale),
		};

		// Names UIAnimationCurveBase as the parent type, which matches the class that
		// UIAnimationCurveBaseWrap registers.
		LuaScriptMgr.RegisterLib(L, "UIAnimationCurveScale", typeof(UIAnimationCurveScale), methods, fields, typeof(UIAnimationCurveBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIAnimationCurveScale(IntPtr L)
	{
		// New from Lua raises an error rather than constructing an object.
		LuaDLL.luaL_error(L, "UIAnimationCurveScale class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startLocalScale(IntPtr L)
	{
		// The object comes from slot 1. A Lua table yields the "unknown member" message; nil or
		// another value yields the "nil value" message.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startLocalScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startLocalScale on a nil value");
			}
		}

		// Push sends the Vector3 value to Lua.
		LuaScriptMgr.Push(L, obj.startLocalScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startLocalScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startLocalScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startLocalScale on a nil value");
			}
		}

		// The new scale is read from slot 3 by GetVector3. Slot 2 is skipped.
		obj.startLocalScale = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endLocalScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endLocalScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endLocalScale on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.endLocalScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endLocalScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endLocalScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endLocalScale on a nil value");
			}
		}

		// Reads from slot 3 in the same way as set_startLocalScale.
		obj.endLocalScale = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayDo(IntPtr L)
	{
		// Allows only the object itself as an argument, taken from slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveScale");
		obj.PlayDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveScale");
		obj.UpdateDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Non-Unity values turn into null through `as`, so two of them compare true. A destroyed
		// Unity object also counts as null under Unity's == overload.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
