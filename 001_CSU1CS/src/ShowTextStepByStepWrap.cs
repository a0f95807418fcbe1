/*
 * Exposes ShowTextStepByStep to Lua: Register installs the callbacks under that name, and each
 * callback takes its arguments from the Lua stack, works on the component and returns the count of
 * values it pushed back.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for ShowTextStepByStep: its methods and a getter and setter per field.
/// </summary>
public class ShowTextStepByStepWrap
{
	private static Type classType = typeof(ShowTextStepByStep);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetText", SetText),
			new LuaMethod("New", _CreateShowTextStepByStep),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("showTime", get_showTime, set_showTime),
		};

		LuaScriptMgr.RegisterLib(L, "ShowTextStepByStep", typeof(ShowTextStepByStep), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Backs the Lua New entry, so calling New from Lua only ever raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateShowTextStepByStep(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ShowTextStepByStep class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Slot 1 holds the indexed object; when no ShowTextStepByStep comes back, a Lua table at that
	/// slot gets the unknown-member message and any other type the nil-index message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShowTextStepByStep obj = (ShowTextStepByStep)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.showTime);
		return 1;
	}

	/// <summary>
	/// A field write puts object, key and new value on the stack, so the value is read from slot 3
	/// and narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ShowTextStepByStep obj = (ShowTextStepByStep)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showTime on a nil value");
			}
		}

		obj.showTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetText(IntPtr L)
	{
		// The overload is picked by stack size, with self in slot 1: two slots call SetText with
		// the string alone, three add the float, and any other count raises a Lua error.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 2)
		{
			ShowTextStepByStep obj = (ShowTextStepByStep)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShowTextStepByStep");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.SetText(arg0);
			return 0;
		}
		if (count == 3)
		{
			ShowTextStepByStep obj = (ShowTextStepByStep)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShowTextStepByStep");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.SetText(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: ShowTextStepByStep.SetText");
		return 0;
	}

	/// <summary>
	/// The as-casts turn non-UnityEngine values into null, and Unity's overloaded == treats a
	/// destroyed object as null, so two destroyed components compare equal here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
