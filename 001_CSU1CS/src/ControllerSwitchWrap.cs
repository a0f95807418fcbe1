/*
 * Registers ControllerSwitch with Lua, with MonoBehaviour as its base. It exposes
 * SetTargetControllerIndex, an __eq metamethod, and read and write access to the
 * RuntimeAnimatorController fields anim1 and anim2. The field accessors take the instance from
 * slot 1. Setters take the new value from slot 3. Calling New from Lua raises an error instead of
 * building an instance.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for ControllerSwitch: its methods and a getter and setter per field.
/// </summary>
public class ControllerSwitchWrap
{
	private static Type classType = typeof(ControllerSwitch);

	public static void Register(IntPtr L)
	{
		// Placing __eq in the method table makes Lua's == on two ControllerSwitch values call
		// Lua_Eq.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetTargetControllerIndex", SetTargetControllerIndex),
			new LuaMethod("New", _CreateControllerSwitch),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("anim1", get_anim1, set_anim1),
			new LuaField("anim2", get_anim2, set_anim2),
		};

		LuaScriptMgr.RegisterLib(L, "ControllerSwitch", typeof(ControllerSwitch), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateControllerSwitch(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ControllerSwitch class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_anim1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ControllerSwitch obj = (ControllerSwitch)o;

		// When slot 1 holds no ControllerSwitch, a table gets the unknown-member message and any
		// other value gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anim1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anim1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.anim1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_anim1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ControllerSwitch obj = (ControllerSwitch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anim1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anim1 on a nil value");
			}
		}

		// Slot 3 is fetched as a Unity object of type RuntimeAnimatorController and stored in
		// anim1.
		obj.anim1 = (UnityEngine.RuntimeAnimatorController)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RuntimeAnimatorController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_anim2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ControllerSwitch obj = (ControllerSwitch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anim2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anim2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.anim2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_anim2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ControllerSwitch obj = (ControllerSwitch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anim2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anim2 on a nil value");
			}
		}

		// Same as anim1: the controller comes from slot 3, after the object and the member name.
		obj.anim2 = (UnityEngine.RuntimeAnimatorController)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RuntimeAnimatorController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTargetControllerIndex(IntPtr L)
	{
		// Two slots: self and the index. Self is fetched as a Unity object, and the number is
		// truncated toward zero, so 1.9 becomes 1.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ControllerSwitch obj = (ControllerSwitch)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ControllerSwitch");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetTargetControllerIndex(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides are typed UnityEngine.Object, so Unity's overloaded == applies. A destroyed
		// component compares equal to null, and two non-Unity values, both null after the cast,
		// compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
