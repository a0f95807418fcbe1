/*
 * Exposes RedirectParticleDirection to Lua, with UnityEngine.MonoBehaviour as the base type. It
 * registers three component methods, New, GetClassType, __eq, and five fields that each have a
 * getter and a setter. The field callbacks resolve slot 1 to the component, raise a Lua error
 * naming the field if that fails, then push the field or store the value from slot 3. State values
 * travel as boxed RPDState objects, so Lua passes values obtained from the RPDState binding.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for RedirectParticleDirection: its methods and a getter and setter per field.
/// </summary>
public class RedirectParticleDirectionWrap
{
	/// <summary>
	/// GetClassType returns this value to Lua.
	/// </summary>
	private static Type classType = typeof(RedirectParticleDirection);

	public static void Register(IntPtr L)
	{
		// Lua must call Clear, UpdateState and UpdateTraget by exactly these strings.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Clear", Clear),
			new LuaMethod("UpdateState", UpdateState),
			new LuaMethod("UpdateTraget", UpdateTraget),
			new LuaMethod("New", _CreateRedirectParticleDirection),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// tragetTrans is a Transform, state an RPDState, main a boolean, subOffsetScale a float
		// and targetNodeName a string. Each setter converts slot 3 to its field's type.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("tragetTrans", get_tragetTrans, set_tragetTrans),
			new LuaField("state", get_state, set_state),
			new LuaField("main", get_main, set_main),
			new LuaField("subOffsetScale", get_subOffsetScale, set_subOffsetScale),
			new LuaField("targetNodeName", get_targetNodeName, set_targetNodeName),
		};

		// The base type passed here is UnityEngine.MonoBehaviour, not WELLANOMonoBehaviour.
		LuaScriptMgr.RegisterLib(L, "RedirectParticleDirection", typeof(RedirectParticleDirection), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// New raises a Lua error, because a component cannot be constructed from Lua through this
	/// name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateRedirectParticleDirection(IntPtr L)
	{
		LuaDLL.luaL_error(L, "RedirectParticleDirection class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// If slot 1 is not a component, a Lua table gets "unknown member name" and any other value
	/// gets "attempt to index … on a nil value". Otherwise the Transform is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_tragetTrans(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tragetTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tragetTrans on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.tragetTrans);
		return 1;
	}

	/// <summary>
	/// Slot 3 is read as a Unity Transform, and the component keeps a reference to it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_tragetTrans(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tragetTrans");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tragetTrans on a nil value");
			}
		}

		obj.tragetTrans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Pushes the current state as an RPDState value, the same kind the RPDState binding produces.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_state(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)o;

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

		LuaScriptMgr.Push(L, obj.state);
		return 1;
	}

	/// <summary>
	/// The new state is read as a boxed RPDState, so the Lua value should come from the RPDState
	/// table or from IntToEnum. Assigning the field this way does not call UpdateState.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_state(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)o;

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

		obj.state = (RPDState)LuaScriptMgr.GetNetObject(L, 3, typeof(RPDState));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_main(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name main");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index main on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.main);
		return 1;
	}

	/// <summary>
	/// The value in slot 3 is read as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_main(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name main");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index main on a nil value");
			}
		}

		obj.main = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_subOffsetScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name subOffsetScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index subOffsetScale on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.subOffsetScale);
		return 1;
	}

	/// <summary>
	/// The Lua number is narrowed to float before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_subOffsetScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name subOffsetScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index subOffsetScale on a nil value");
			}
		}

		obj.subOffsetScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_targetNodeName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetNodeName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetNodeName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetNodeName);
		return 1;
	}

	/// <summary>
	/// Slot 3 is read as a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_targetNodeName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetNodeName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetNodeName on a nil value");
			}
		}

		obj.targetNodeName = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	/// <summary>
	/// Expects only self and calls the component's Clear.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		RedirectParticleDirection obj = (RedirectParticleDirection)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RedirectParticleDirection");
		obj.Clear();
		return 0;
	}

	/// <summary>
	/// Expects self and an RPDState. The state is read as a .NET object, the same way set_state
	/// reads it. It is then passed to the component's UpdateState method instead of being written
	/// to the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		RedirectParticleDirection obj = (RedirectParticleDirection)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RedirectParticleDirection");
		RPDState arg0 = (RPDState)LuaScriptMgr.GetNetObject(L, 2, typeof(RPDState));
		obj.UpdateState(arg0);
		return 0;
	}

	/// <summary>
	/// Expects self, a number and a string. The number is truncated to int, so 3.9 becomes 3,
	/// before both values go to UpdateTraget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateTraget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		RedirectParticleDirection obj = (RedirectParticleDirection)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RedirectParticleDirection");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.UpdateTraget(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Uses Unity's object equality, so a destroyed component equals nil.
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
