/*
 * Exposes the UIAnimationCurveAlpha component to Lua, with WELLANOMonoBehaviour as its base. It
 * binds four instance fields through getters and setters, plus Update and __eq. Every accessor
 * takes the object from stack index 1. A getter pushes the field and returns 1; a setter reads the
 * new value from index 3 and returns 0. When index 1 holds no object, the accessor raises a Lua
 * error, and the message depends on what was there.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UIAnimationCurveAlpha: its methods and a getter and setter per field.
/// </summary>
public class UIAnimationCurveAlphaWrap
{
	private static Type classType = typeof(UIAnimationCurveAlpha);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Update", Update),
			new LuaMethod("New", _CreateUIAnimationCurveAlpha),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("startAlpha", get_startAlpha, set_startAlpha),
			new LuaField("endAlpha", get_endAlpha, set_endAlpha),
			new LuaField("animCurve", get_animCurve, set_animCurve),
			new LuaField("isWorking", get_isWorking, set_isWorking),
		};

		LuaScriptMgr.RegisterLib(L, "UIAnimationCurveAlpha", typeof(UIAnimationCurveAlpha), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIAnimationCurveAlpha(IntPtr L)
	{
		// A component cannot be made with New, so this raises a Lua error.
		LuaDLL.luaL_error(L, "UIAnimationCurveAlpha class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startAlpha(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

		// A table at index 1 means the name was looked up on a Lua table, so it is reported as an
		// unknown member. Anything else is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startAlpha");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startAlpha on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.startAlpha);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startAlpha(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startAlpha");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startAlpha on a nil value");
			}
		}

		// The number at index 3 is stored as a double; endAlpha is set the same way.
		obj.startAlpha = (double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_endAlpha(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endAlpha");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endAlpha on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.endAlpha);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_endAlpha(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endAlpha");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endAlpha on a nil value");
			}
		}

		obj.endAlpha = (double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_animCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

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

		// The curve goes to Lua as an object through PushObject, while the other three fields are
		// pushed as plain number or boolean values.
		LuaScriptMgr.PushObject(L, obj.animCurve);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_animCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

		// Every setter repeats the getter's check before it writes, so a bad target gives the same
		// two messages.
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

		// GetNetObject reads the value at index 3 and is given AnimationCurve as the type that
		// value must have.
		obj.animCurve = (UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AnimationCurve));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isWorking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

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
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)o;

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

		// Setting isWorking from Lua writes the component's field directly, and nothing else in
		// this binding checks or resets it.
		obj.isWorking = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The call uses method syntax, so its one argument is the component itself.
		UIAnimationCurveAlpha obj = (UIAnimationCurveAlpha)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveAlpha");
		obj.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The comparison uses UnityEngine.Object's == operator, so a destroyed component and null
		// compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
