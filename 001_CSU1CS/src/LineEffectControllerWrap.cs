/*
 * Exposes LineEffectController to Lua. Register builds a table of named C functions and field
 * accessors and registers them with WELLANOMonoBehaviour as the base type. Each callback reads its
 * arguments from the Lua stack by position, calls the C# member, pushes any result, and returns
 * the number of values pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for LineEffectController: its methods and a getter and setter per field.
/// </summary>
public class LineEffectControllerWrap
{
	/// <summary>
	/// Cached once, so GetClassType pushes the same Type each time.
	/// </summary>
	private static Type classType = typeof(LineEffectController);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetAtker", SetAtker),
			new LuaMethod("AddTarget", AddTarget),
			new LuaMethod("UpdateState", UpdateState),
			new LuaMethod("GetLineLength", GetLineLength),
			new LuaMethod("New", _CreateLineEffectController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("state", get_state, set_state),
		};

		LuaScriptMgr.RegisterLib(L, "LineEffectController", typeof(LineEffectController), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLineEffectController(IntPtr L)
	{
		// Lua cannot create this component; calling New always raises a Lua error.
		LuaDLL.luaL_error(L, "LineEffectController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_state(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController obj = (LineEffectController)o;

		if (obj == null)
		{
			// An empty self slot gives one of two messages, depending on whether a table or some
			// other value was indexed.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name state");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index state on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.state);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_state(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LineEffectController obj = (LineEffectController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name state");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index state on a nil value");
			}
		}

		// The new value is read from stack slot 3, after the object and the field name.
		obj.state = (LineEffectState)LuaScriptMgr.GetNetObject(L, 3, typeof(LineEffectState));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAtker(IntPtr L)
	{
		// Counts self as well, so Lua calls this as obj:SetAtker(id, anchor).
		LuaScriptMgr.CheckArgsCount(L, 3);
		LineEffectController obj = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		// Lua numbers are doubles; the cast drops any fraction of the instance id.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.SetAtker(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		LineEffectController obj = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.AddTarget(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LineEffectController obj = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		// The enum arrives as a boxed .NET object rather than a plain number.
		LineEffectState arg0 = (LineEffectState)LuaScriptMgr.GetNetObject(L, 2, typeof(LineEffectState));
		obj.UpdateState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLineLength(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LineEffectController obj = (LineEffectController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineEffectController");
		float o = obj.GetLineLength();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both sides are cast to UnityEngine.Object so Unity's equality operator decides; a value
		// that is not a Unity object becomes null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
