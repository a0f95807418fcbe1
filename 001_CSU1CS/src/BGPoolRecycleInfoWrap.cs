/*
 * Lets Lua scripts create BGPoolRecycleInfo objects and read or write their eight fields. Register
 * builds a method table and a field table and passes both to LuaScriptMgr.RegisterLib under the
 * Lua name BGPoolRecycleInfo, with object as the base type. Each field has a getter and a setter.
 * The getter takes the instance from stack slot 1 and pushes the field's value. The setter writes
 * the value found at slot 3 back to the instance. Every accessor uses the same guard: when slot 1
 * yields no BGPoolRecycleInfo, it raises a Lua error instead of touching the field.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BGPoolRecycleInfo: New and a getter and setter per field.
/// </summary>
public class BGPoolRecycleInfoWrap
{
	/// <summary>
	/// GetClassType pushes this cached Type on every call.
	/// </summary>
	private static Type classType = typeof(BGPoolRecycleInfo);

	/// <summary>
	/// Must run on a Lua state before scripts use BGPoolRecycleInfo. The strings in the tables
	/// below are the keys scripts index by. They are separate from the C# field names, so changing
	/// a string changes the Lua API even though the C# code still compiles.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBGPoolRecycleInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// One entry for each of the eight fields: one bool and seven ints. Each entry pairs the
		// Lua name with its getter and its setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("hasRecycleDone", get_hasRecycleDone, set_hasRecycleDone),
			new LuaField("recycleItemCount", get_recycleItemCount, set_recycleItemCount),
			new LuaField("recyclePoolCount", get_recyclePoolCount, set_recyclePoolCount),
			new LuaField("loadSinceLastRecycle", get_loadSinceLastRecycle, set_loadSinceLastRecycle),
			new LuaField("instanceSinceLastRecycle", get_instanceSinceLastRecycle, set_instanceSinceLastRecycle),
			new LuaField("asyncLoadSinceLastRecycle", get_asyncLoadSinceLastRecycle, set_asyncLoadSinceLastRecycle),
			new LuaField("unloadSinceLastRecycle", get_unloadSinceLastRecycle, set_unloadSinceLastRecycle),
			new LuaField("totalAutoGCCount", get_totalAutoGCCount, set_totalAutoGCCount),
		};

		LuaScriptMgr.RegisterLib(L, "BGPoolRecycleInfo", typeof(BGPoolRecycleInfo), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGPoolRecycleInfo(IntPtr L)
	{
		// New takes no arguments, and CheckArgsCount checks the count before the object is built.
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGPoolRecycleInfo o = new BGPoolRecycleInfo();
		// The return value 1 tells Lua that one result, the new object, was pushed.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hasRecycleDone(IntPtr L)
	{
		// GetLuaObject reads slot 1, the object being indexed. The cast throws
		// InvalidCastException if slot 1 holds a C# object of another type, while null passes
		// through to the check below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		// Null means slot 1 held no C# object. A Lua table gets the unknown-member message, and
		// anything else, such as nil, gets the index-on-nil message. In Lua's C API luaL_error
		// does not return, so the push below runs only with a real object.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hasRecycleDone");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hasRecycleDone on a nil value");
			}
		}

		// Uses Push's bool overload. Returning 1 makes the value the single result of the field
		// read.
		LuaScriptMgr.Push(L, obj.hasRecycleDone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_hasRecycleDone(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hasRecycleDone");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hasRecycleDone on a nil value");
			}
		}

		// A field assignment from Lua arrives as object, key and value, so the new value is in
		// slot 3. The key in slot 2 is not read, because this function already belongs to one
		// field.
		obj.hasRecycleDone = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_recycleItemCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name recycleItemCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index recycleItemCount on a nil value");
			}
		}

		// Same guard as the bool getter. The int goes through Push's int overload and reaches Lua
		// as a number.
		LuaScriptMgr.Push(L, obj.recycleItemCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_recycleItemCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name recycleItemCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index recycleItemCount on a nil value");
			}
		}

		// GetNumber returns a double, and the cast truncates toward zero. For example, 3.9 from
		// Lua stores 3 and -3.9 stores -3.
		obj.recycleItemCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_recyclePoolCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name recyclePoolCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index recyclePoolCount on a nil value");
			}
		}

		// Differs from the recycleItemCount getter only in the field read and the names in the
		// error messages.
		LuaScriptMgr.Push(L, obj.recyclePoolCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_recyclePoolCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name recyclePoolCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index recyclePoolCount on a nil value");
			}
		}

		// Setters return 0 because they push nothing back to Lua.
		obj.recyclePoolCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loadSinceLastRecycle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadSinceLastRecycle on a nil value");
			}
		}

		// The error strings name the field, so a script error points at loadSinceLastRecycle. When
		// an accessor is copied, its strings must be changed to match its own field.
		LuaScriptMgr.Push(L, obj.loadSinceLastRecycle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loadSinceLastRecycle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadSinceLastRecycle on a nil value");
			}
		}

		// In unchecked C#, a double outside int's range gives an unspecified result when cast.
		// Within range, a whole number round-trips: 12 written from Lua reads back as 12.
		obj.loadSinceLastRecycle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instanceSinceLastRecycle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name instanceSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index instanceSinceLastRecycle on a nil value");
			}
		}

		// Reads the field from the live instance each time, so a read sees any change made since,
		// whether from C# or from Lua.
		LuaScriptMgr.Push(L, obj.instanceSinceLastRecycle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_instanceSinceLastRecycle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name instanceSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index instanceSinceLastRecycle on a nil value");
			}
		}

		// Like the other int setters, a fractional value is truncated, so 5.5 is stored as 5.
		obj.instanceSinceLastRecycle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_asyncLoadSinceLastRecycle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name asyncLoadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index asyncLoadSinceLastRecycle on a nil value");
			}
		}

		// Pushes asyncLoadSinceLastRecycle as a single numeric result.
		LuaScriptMgr.Push(L, obj.asyncLoadSinceLastRecycle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_asyncLoadSinceLastRecycle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name asyncLoadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index asyncLoadSinceLastRecycle on a nil value");
			}
		}

		// Writes the slot 3 value into asyncLoadSinceLastRecycle only after the null guard has
		// passed.
		obj.asyncLoadSinceLastRecycle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_unloadSinceLastRecycle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unloadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unloadSinceLastRecycle on a nil value");
			}
		}

		// Pushes unloadSinceLastRecycle as a single numeric result.
		LuaScriptMgr.Push(L, obj.unloadSinceLastRecycle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_unloadSinceLastRecycle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unloadSinceLastRecycle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unloadSinceLastRecycle on a nil value");
			}
		}

		// Writes the truncated slot 3 value into unloadSinceLastRecycle.
		obj.unloadSinceLastRecycle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_totalAutoGCCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalAutoGCCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalAutoGCCount on a nil value");
			}
		}

		// Pushes totalAutoGCCount as a single numeric result.
		LuaScriptMgr.Push(L, obj.totalAutoGCCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_totalAutoGCCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGPoolRecycleInfo obj = (BGPoolRecycleInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalAutoGCCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalAutoGCCount on a nil value");
			}
		}

		// Writes the truncated slot 3 value into totalAutoGCCount. A value of 2.99 is stored as 2.
		obj.totalAutoGCCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
