/*
 * Exposes CSCFixFunctionDesc to Lua. Register publishes a zero-argument constructor, a type query
 * and eight fields, each field backed by a getter and setter callback. Every field callback first
 * turns stack slot 1 into the C# object and raises a Lua error if that fails. Getters push one
 * value and report one result; setters convert the Lua number in slot 3 and report none. id, type,
 * param1 and param2 are truncated to int on write, while param3 to param6 are narrowed to float.
 */
using System;
using LuaInterface;

public class CSCFixFunctionDescWrap
{
	/// <summary>
	/// Must run against the Lua state before any script touches CSCFixFunctionDesc. The regs array
	/// becomes callable functions, and the fields array pairs each member name with its getter and
	/// setter. typeof(object) is passed as the base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCFixFunctionDesc), 
			new LuaMethod("GetClassType", GetClassType), 
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id), 
			new LuaField("type", get_type, set_type), 
			new LuaField("param1", get_param1, set_param1), 
			new LuaField("param2", get_param2, set_param2), 
			new LuaField("param3", get_param3, set_param3), 
			new LuaField("param4", get_param4, set_param4), 
			new LuaField("param5", get_param5, set_param5), 
			new LuaField("param6", get_param6, set_param6), 
		};

		LuaScriptMgr.RegisterLib(L, "CSCFixFunctionDesc", typeof(CSCFixFunctionDesc), regs, fields, typeof(object));
	}

	/// <summary>
	/// Accepts only an empty argument list, so New(x) with any argument fails rather than ignoring
	/// x. The new object is pushed onto the stack, and the return of 1 tells Lua one result is
	/// waiting.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCFixFunctionDesc(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCFixFunctionDesc obj = new CSCFixFunctionDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises the message as a Lua error; its int result is returned only to satisfy
		// the callback signature.
		return LuaDLL.luaL_error(L, "invalid arguments to method: CSCFixFunctionDesc.New");
	}

	/// <summary>
	/// Pushes the cached classType field, so Lua receives the System.Type of CSCFixFunctionDesc
	/// without a fresh typeof on each call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every get_ callback below follows this pattern. Slot 1 holds the receiver, and GetLuaObject
	/// maps it back to the C# object. A null result is split by the Lua type of slot 1: a table is
	/// reported as an unknown member name, and any other value is reported as indexing a nil value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A non-null object of another C# type makes this cast throw InvalidCastException instead
		// of reaching the Lua error branch below.
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param1");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param2");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param3");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param3 on a nil value");
			}
		}

		// Reads back the value as stored, already narrowed to float by set_param3. A Lua write of
		// 0.1 therefore reads back as the float nearest 0.1, not the exact double Lua sent.
		LuaScriptMgr.Push(L, obj.param3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param4");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param4 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param5(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param5");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param5 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param6(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param6");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param6 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param6);
		return 1;
	}

	/// <summary>
	/// Every set_ callback below follows this pattern. The receiver check mirrors the getters, and
	/// the new value is then taken from slot 3, leaving slot 2 unread. Returning 0 pushes nothing
	/// back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// The int cast truncates toward zero, so a Lua value of 2.9 stores 2 and -2.9 stores -2;
		// fractional parts are dropped without an error.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param1");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param1 on a nil value");
			}
		}

		// param1 and param2 are truncated like id, while param3 to param6 below are narrowed to
		// float. The same Lua number 1.5 stores 1 here but 1.5 there.
		obj.param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param2");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param2 on a nil value");
			}
		}

		obj.param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param3");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param3 on a nil value");
			}
		}

		// Narrowing to float keeps only a 24-bit mantissa, so large integers lose exactness:
		// 16777217 from Lua is stored as 16777216.
		obj.param3 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param4");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param4 on a nil value");
			}
		}

		obj.param4 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param5(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param5");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param5 on a nil value");
			}
		}

		obj.param5 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param6(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name param6");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index param6 on a nil value");
			}
		}

		obj.param6 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Initialised once with the type and returned unchanged by every GetClassType call.
	/// </summary>
	static Type classType = typeof(CSCFixFunctionDesc);
}
