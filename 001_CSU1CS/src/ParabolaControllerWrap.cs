/*
 * Exposes ParabolaController to Lua. Register builds a method table and a field table of callbacks
 * and passes both to LuaScriptMgr.RegisterLib under the name ParabolaController. Each callback is
 * a static function that takes the Lua state, reads its arguments from stack slots and returns the
 * number of results it pushed. The field callbacks all follow one pattern: resolve slot 1 to the
 * component, raise a Lua error if that fails, then either push the field or store the value from
 * slot 3.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for ParabolaController: its methods and a getter and setter per field.
/// </summary>
public class ParabolaControllerWrap
{
	/// <summary>
	/// GetClassType pushes this value so Lua can get the System.Type of the wrapped component.
	/// </summary>
	private static Type classType = typeof(ParabolaController);

	public static void Register(IntPtr L)
	{
		// Maps Lua names to callbacks. New, GetClassType and __eq sit beside the component's own
		// OnEnable.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnEnable", OnEnable),
			new LuaMethod("New", _CreateParabolaController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter. The setters read force as a Vector3, gravity as
		// a number and parabolaFinish as a boolean.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("force", get_force, set_force),
			new LuaField("gravity", get_gravity, set_gravity),
			new LuaField("parabolaFinish", get_parabolaFinish, set_parabolaFinish),
		};

		// WELLANOMonoBehaviour is passed as the base type of the registered class.
		LuaScriptMgr.RegisterLib(L, "ParabolaController", typeof(ParabolaController), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	/// <summary>
	/// New always raises a Lua error. Unity components are added to GameObjects rather than
	/// constructed, so Lua cannot create one through this name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateParabolaController(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ParabolaController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Slot 1 holds the object being indexed. If it does not resolve to a component, the error text
	/// tells apart a Lua table that lacks this member from a nil or other value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_force(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController obj = (ParabolaController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name force");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index force on a nil value");
			}
		}

		// Pushes the Vector3 as the single result.
		LuaScriptMgr.Push(L, obj.force);
		return 1;
	}

	/// <summary>
	/// The new value is read from slot 3 and slot 2 is not read. The value must convert to a
	/// Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_force(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController obj = (ParabolaController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name force");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index force on a nil value");
			}
		}

		obj.force = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gravity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController obj = (ParabolaController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gravity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gravity on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.gravity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gravity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController obj = (ParabolaController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gravity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gravity on a nil value");
			}
		}

		// The Lua number is narrowed to float, so 9.81 is stored as the nearest float value.
		obj.gravity = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_parabolaFinish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController obj = (ParabolaController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name parabolaFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index parabolaFinish on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.parabolaFinish);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_parabolaFinish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController obj = (ParabolaController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name parabolaFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index parabolaFinish on a nil value");
			}
		}

		// The value in slot 3 is read as a Lua boolean.
		obj.parabolaFinish = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Expects only self in slot 1 and returns nothing to Lua. It calls the component's OnEnable
	/// method directly, apart from Unity calling it when the component is enabled.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ParabolaController obj = (ParabolaController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ParabolaController");
		obj.OnEnable();
		return 0;
	}

	/// <summary>
	/// Compares with Unity's object equality, so a destroyed object equals nil. Two values that are
	/// not Unity objects both become null through the as casts, and so they compare equal.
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
