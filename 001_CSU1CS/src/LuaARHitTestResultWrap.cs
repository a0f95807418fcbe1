/*
 * Exposes LuaARHitTestResult to Lua scripts as a library named "LuaARHitTestResult". Register
 * hands LuaScriptMgr two callable methods and three read/write fields, and each is backed by a
 * static callback below. Every callback receives the raw Lua state pointer, reads its arguments
 * from numbered stack slots and returns the number of values it pushed back. All six field
 * accessors follow one pattern: fetch the wrapped object from slot 1, raise a Lua error if there
 * is none, then read or write position, rotation or matrix.
 */
using System;
using LuaInterface;
using UnityEngine;

public class LuaARHitTestResultWrap
{
	public LuaARHitTestResultWrap()
	{
	}

	/// <summary>
	/// Must be run against a Lua state before scripts can use the name; typeof(object) is given as
	/// the base type, so no inherited members come with it.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] a = new LuaMethod[2]
		{
			new LuaMethod("New", _CreateLuaARHitTestResult),
			new LuaMethod("GetClassType", GetClassType)
		};
		LuaField[] b = new LuaField[3]
		{
			new LuaField("position", get_position, set_position),
			new LuaField("rotation", get_rotation, set_rotation),
			new LuaField("matrix", get_matrix, set_matrix)
		};
		LuaScriptMgr.RegisterLib(L, "LuaARHitTestResult", typeof(LuaARHitTestResult), a, b, typeof(object));
	}

	/// <summary>
	/// New builds an instance only when it is called with no arguments and then pushes that one
	/// object. Any argument makes it raise a Lua error instead, and nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaARHitTestResult(System.IntPtr L)
	{
		int a = LuaDLL.lua_gettop_32(L);
		if (a == 0)
		{
			LuaARHitTestResult b = new LuaARHitTestResult();
			LuaScriptMgr.PushObject(L, b);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaARHitTestResult.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Slot 1 holds the object being indexed. When it yields no object, the message depends on its
	/// Lua type: a table is reported as an unknown member name, and anything else as indexing nil.
	/// luaL_error raises a Lua error, so the push below runs only for a real instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_position(System.IntPtr L)
	{
		object a = null;
		a = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult b = (LuaARHitTestResult)a;
		if (b == (LuaARHitTestResult)null)
		{
			LuaTypes c = LuaDLL.lua_type_32(L, 1);
			if (c == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name position");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}
		}

		LuaScriptMgr.Push(L, b.position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rotation(System.IntPtr L)
	{
		object a = null;
		a = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult b = (LuaARHitTestResult)a;
		if (b == (LuaARHitTestResult)null)
		{
			LuaTypes c = LuaDLL.lua_type_32(L, 1);
			if (c == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotation on a nil value");
			}
		}

		LuaScriptMgr.Push(L, b.rotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_matrix(System.IntPtr L)
	{
		object a = null;
		a = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult b = (LuaARHitTestResult)a;
		if (b == (LuaARHitTestResult)null)
		{
			LuaTypes c = LuaDLL.lua_type_32(L, 1);
			if (c == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name matrix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index matrix on a nil value");
			}
		}

		// Matrix is returned through PushValue, while position and rotation use Push overloads.
		LuaScriptMgr.PushValue(L, b.matrix);
		return 1;
	}

	/// <summary>
	/// Setters check slot 1 exactly as the getters do, but take the new value from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_position(System.IntPtr L)
	{
		object a = null;
		a = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult b = (LuaARHitTestResult)a;
		if (b == (LuaARHitTestResult)null)
		{
			LuaTypes c = LuaDLL.lua_type_32(L, 1);
			if (c == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name position");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index position on a nil value");
			}
		}

		b.position = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rotation(System.IntPtr L)
	{
		object a = null;
		a = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult b = (LuaARHitTestResult)a;
		if (b == (LuaARHitTestResult)null)
		{
			LuaTypes c = LuaDLL.lua_type_32(L, 1);
			if (c == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotation on a nil value");
			}
		}

		b.rotation = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_matrix(System.IntPtr L)
	{
		object a = null;
		a = LuaScriptMgr.GetLuaObject(L, 1);
		LuaARHitTestResult b = (LuaARHitTestResult)a;
		if (b == (LuaARHitTestResult)null)
		{
			LuaTypes c = LuaDLL.lua_type_32(L, 1);
			if (c == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name matrix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index matrix on a nil value");
			}
		}

		// GetNetObject returns object and the cast unboxes it, so slot 3 must hold a boxed
		// Matrix4x4, or the cast throws.
		b.matrix = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}

	/// <summary>
	/// Read by GetClassType; as a static initializer it is set before any callback above runs, even
	/// though it is declared last.
	/// </summary>
	private static System.Type classType = typeof(LuaARHitTestResult);
}
