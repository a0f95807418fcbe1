/*
 * Exposes the UIShineEffect component to Lua. Register publishes three script methods and five
 * fields, and each is bound to a static callback that works on the Lua stack of state L. Getters
 * and setters follow one shape: look up the instance in slot 1, raise a Lua error naming the
 * member when it is absent, then read or write the field with a conversion chosen by its type.
 * None of the effect's own methods are registered, so scripts can only read and change its fields.
 */
using System;
using UnityEngine;
using DG.Tweening;
using LuaInterface;

public class UIShineEffectWrap
{
	public static void Register(IntPtr L)
	{
		// "New" always errors, "GetClassType" returns the cached type, and "__eq" backs Lua's ==
		// operator.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUIShineEffect),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Each field name must match what scripts write, and each entry pairs a getter with a
		// setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("totalShineTime", get_totalShineTime, set_totalShineTime),
			new LuaField("shinedTime", get_shinedTime, set_shinedTime),
			new LuaField("alphaCurve", get_alphaCurve, set_alphaCurve),
			new LuaField("shineImg", get_shineImg, set_shineImg),
			new LuaField("reshine", get_reshine, set_reshine),
		};

		// Here the base type is UnityEngine.MonoBehaviour, not WELLANOMonoBehaviour, so lookups
		// fall through to the members registered for MonoBehaviour.
		LuaScriptMgr.RegisterLib(L, "UIShineEffect", typeof(UIShineEffect), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIShineEffect(IntPtr L)
	{
		// A UIShineEffect cannot be constructed from Lua, because New always raises this error.
		LuaDLL.luaL_error(L, "UIShineEffect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_totalShineTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		// If slot 1 holds a table, the error reports an unknown member name. Any other value is
		// reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalShineTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalShineTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.totalShineTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shinedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shinedTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shinedTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shinedTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_alphaCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alphaCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alphaCurve on a nil value");
			}
		}

		// The AnimationCurve is pushed with PushObject as a general .NET object, unlike the plain
		// values the other getters pass to Push.
		LuaScriptMgr.PushObject(L, obj.alphaCurve);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shineImg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shineImg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shineImg on a nil value");
			}
		}

		// The Image component is pushed through Push as it is.
		LuaScriptMgr.Push(L, obj.shineImg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_reshine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name reshine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index reshine on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.reshine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_totalShineTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalShineTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalShineTime on a nil value");
			}
		}

		// The new value comes from slot 3. The double from GetNumber is narrowed to float, so 0.1
		// is stored as the nearest float value.
		obj.totalShineTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shinedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shinedTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shinedTime on a nil value");
			}
		}

		// Same conversion as totalShineTime: slot 3 read as a double and narrowed to float.
		obj.shinedTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_alphaCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name alphaCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index alphaCurve on a nil value");
			}
		}

		// Read with GetNetObject as a plain .NET AnimationCurve, whereas shineImg below uses
		// GetUnityObject because Image is a Unity object.
		obj.alphaCurve = (UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AnimationCurve));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shineImg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shineImg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shineImg on a nil value");
			}
		}

		// Slot 3 is read as a UnityEngine.UI.Image through GetUnityObject.
		obj.shineImg = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Image));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_reshine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIShineEffect obj = (UIShineEffect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name reshine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index reshine on a nil value");
			}
		}

		// GetBoolean reads slot 3 as the new flag.
		obj.reshine = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// 'as' turns non-Unity values into null, so the comparison with UnityEngine.Object's ==
		// treats two of them as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The cached type that every GetClassType call pushes.
	/// </summary>
	static Type classType = typeof(UIShineEffect);
}
