/*
 * Registers CaptureScreenUtil with Lua under that name, with MonoBehaviour as its base, so scripts
 * can read and assign its capPictures list and its internalTime number. Register builds a method
 * table and a field table and hands both to RegisterLib. Each field name is tied to a getter and a
 * setter. Every accessor takes the instance from stack slot 1 and turns a missing instance into a
 * Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for CaptureScreenUtil (a component: New raises a Lua error): a getter and setter per field.
/// </summary>
public class CaptureScreenUtilWrap
{
	private static Type classType = typeof(CaptureScreenUtil);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCaptureScreenUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a member name with the function used to read it and the function
		// used to assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("capPictures", get_capPictures, set_capPictures),
			new LuaField("internalTime", get_internalTime, set_internalTime),
		};

		LuaScriptMgr.RegisterLib(L, "CaptureScreenUtil", typeof(CaptureScreenUtil), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCaptureScreenUtil(IntPtr L)
	{
		// A component is added to a GameObject, not constructed.
		LuaDLL.luaL_error(L, "CaptureScreenUtil class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_capPictures(IntPtr L)
	{
		// Slot 1 holds the object being indexed and slot 2 the member name, which this getter does
		// not need.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CaptureScreenUtil obj = (CaptureScreenUtil)o;

		if (obj == null)
		{
			// A table in slot 1 gets the unknown-member message; any other value, such as nil,
			// gets the message about indexing nil.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name capPictures");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index capPictures on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.capPictures);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_capPictures(IntPtr L)
	{
		// An assignment passes the object, the member name and the new value, so the value is read
		// from slot 3, not slot 2.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CaptureScreenUtil obj = (CaptureScreenUtil)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name capPictures");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index capPictures on a nil value");
			}
		}

		obj.capPictures = (System.Collections.Generic.List<UnityEngine.RenderTexture>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.RenderTexture>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_internalTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CaptureScreenUtil obj = (CaptureScreenUtil)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name internalTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index internalTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.internalTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_internalTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CaptureScreenUtil obj = (CaptureScreenUtil)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name internalTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index internalTime on a nil value");
			}
		}

		// Lua numbers are doubles, so the cast to float narrows the value to the nearest float.
		obj.internalTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
