/*
 * Exposes the CSCGGGMapCfg class to Lua scripts through the LuaInterface bridge: Lua can construct
 * it, ask for its CLR type, and read or write seven grid and board settings as fields. Register
 * must run once per Lua state before scripts touch the table; it hands the constructor, the type
 * query and the getter/setter pairs to LuaScriptMgr.RegisterLib. Every accessor follows one
 * pattern: take the target object from stack slot 1, raise a Lua error if it is missing, then push
 * the field value or store a number from slot 3.
 */
using System;
using LuaInterface;

public class CSCGGGMapCfgWrap
{
	/// <summary>
	/// Builds the method list and the field list, then registers both under the global name
	/// "CSCGGGMapCfg" with object as the base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Entries callable on the class table itself, not on instances.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCGGGMapCfg),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field name is the key Lua uses; it maps to one getter and one setter below, so a
		// field added to CSCGGGMapCfg stays invisible to Lua until a pair is written and listed
		// here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("GRID_WIDTH", get_GRID_WIDTH, set_GRID_WIDTH),
			new LuaField("WAIT_GRID_ROW_NUM", get_WAIT_GRID_ROW_NUM, set_WAIT_GRID_ROW_NUM),
			new LuaField("WAIT_GRID_COLUMN_NUM", get_WAIT_GRID_COLUMN_NUM, set_WAIT_GRID_COLUMN_NUM),
			new LuaField("WAIT_GRID_COLUMN_OFFSET", get_WAIT_GRID_COLUMN_OFFSET, set_WAIT_GRID_COLUMN_OFFSET),
			new LuaField("GRID_ROW_NUM", get_GRID_ROW_NUM, set_GRID_ROW_NUM),
			new LuaField("GRID_COLUMN_NUM", get_GRID_COLUMN_NUM, set_GRID_COLUMN_NUM),
			new LuaField("CHESS_BOARD_CALC_ENLARGE", get_CHESS_BOARD_CALC_ENLARGE, set_CHESS_BOARD_CALC_ENLARGE),
		};

		LuaScriptMgr.RegisterLib(L, "CSCGGGMapCfg", typeof(CSCGGGMapCfg), regs, fields, typeof(object));
	}

	/// <summary>
	/// Cached once so GetClassType can push it without calling typeof on each call.
	/// </summary>
	static Type classType = typeof(CSCGGGMapCfg);

	/// <summary>
	/// Constructor for Lua's CSCGGGMapCfg.New(); only the no-argument form is accepted.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCSCGGGMapCfg(IntPtr L)
	{
		// The number of values on the stack equals the number of arguments passed, so New(5) gives
		// 1 and takes the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			CSCGGGMapCfg obj = new CSCGGGMapCfg();
			// Pushes the new instance as one Lua return value, which is why the function returns
			// 1.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCGGGMapCfg.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Lets scripts compare or pass the CLR type without creating an instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter invoked when Lua reads obj.GRID_WIDTH; the other six getters differ only in the field
	/// name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GRID_WIDTH(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast, so a slot-1 value of some other CLR type throws InvalidCastException
		// instead of reaching the null branch.
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		// A null object means slot 1 was not a wrapped CSCGGGMapCfg instance.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A plain Lua table in slot 1 means the script indexed a table that lacks this name,
			// so the message says "unknown member"; any other value, such as nil, gets the "index
			// on a nil value" message.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GRID_WIDTH");
			else
				LuaDLL.luaL_error(L, "attempt to index GRID_WIDTH on a nil value");
		}

		// One value pushed, one result returned.
		LuaScriptMgr.Push(L, obj.GRID_WIDTH);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_WAIT_GRID_ROW_NUM(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WAIT_GRID_ROW_NUM");
			else
				LuaDLL.luaL_error(L, "attempt to index WAIT_GRID_ROW_NUM on a nil value");
		}

		LuaScriptMgr.Push(L, obj.WAIT_GRID_ROW_NUM);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_WAIT_GRID_COLUMN_NUM(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WAIT_GRID_COLUMN_NUM");
			else
				LuaDLL.luaL_error(L, "attempt to index WAIT_GRID_COLUMN_NUM on a nil value");
		}

		LuaScriptMgr.Push(L, obj.WAIT_GRID_COLUMN_NUM);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_WAIT_GRID_COLUMN_OFFSET(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WAIT_GRID_COLUMN_OFFSET");
			else
				LuaDLL.luaL_error(L, "attempt to index WAIT_GRID_COLUMN_OFFSET on a nil value");
		}

		LuaScriptMgr.Push(L, obj.WAIT_GRID_COLUMN_OFFSET);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GRID_ROW_NUM(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GRID_ROW_NUM");
			else
				LuaDLL.luaL_error(L, "attempt to index GRID_ROW_NUM on a nil value");
		}

		LuaScriptMgr.Push(L, obj.GRID_ROW_NUM);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GRID_COLUMN_NUM(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GRID_COLUMN_NUM");
			else
				LuaDLL.luaL_error(L, "attempt to index GRID_COLUMN_NUM on a nil value");
		}

		LuaScriptMgr.Push(L, obj.GRID_COLUMN_NUM);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CHESS_BOARD_CALC_ENLARGE(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CHESS_BOARD_CALC_ENLARGE");
			else
				LuaDLL.luaL_error(L, "attempt to index CHESS_BOARD_CALC_ENLARGE on a nil value");
		}

		LuaScriptMgr.Push(L, obj.CHESS_BOARD_CALC_ENLARGE);
		return 1;
	}

	/// <summary>
	/// Setter invoked when Lua assigns obj.GRID_WIDTH = value; slot 1 holds the object and slot 3
	/// the new value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_GRID_WIDTH(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GRID_WIDTH");
			else
				LuaDLL.luaL_error(L, "attempt to index GRID_WIDTH on a nil value");
		}

		// Stored without an int cast, unlike the integer settings below, so a value such as 1.5
		// keeps its fraction.
		obj.GRID_WIDTH = LuaScriptMgr.GetNumber(L, 3);
		// Returns 0 because an assignment gives no values back to Lua.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_WAIT_GRID_ROW_NUM(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WAIT_GRID_ROW_NUM");
			else
				LuaDLL.luaL_error(L, "attempt to index WAIT_GRID_ROW_NUM on a nil value");
		}

		// The cast to int truncates toward zero, so a script assigning 7.9 stores 7 and -2.5
		// stores -2.
		obj.WAIT_GRID_ROW_NUM = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_WAIT_GRID_COLUMN_NUM(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WAIT_GRID_COLUMN_NUM");
			else
				LuaDLL.luaL_error(L, "attempt to index WAIT_GRID_COLUMN_NUM on a nil value");
		}

		obj.WAIT_GRID_COLUMN_NUM = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_WAIT_GRID_COLUMN_OFFSET(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name WAIT_GRID_COLUMN_OFFSET");
			else
				LuaDLL.luaL_error(L, "attempt to index WAIT_GRID_COLUMN_OFFSET on a nil value");
		}

		// Truncated the same way; a negative result is stored as given, since no range check is
		// made here.
		obj.WAIT_GRID_COLUMN_OFFSET = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_GRID_ROW_NUM(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GRID_ROW_NUM");
			else
				LuaDLL.luaL_error(L, "attempt to index GRID_ROW_NUM on a nil value");
		}

		obj.GRID_ROW_NUM = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_GRID_COLUMN_NUM(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GRID_COLUMN_NUM");
			else
				LuaDLL.luaL_error(L, "attempt to index GRID_COLUMN_NUM on a nil value");
		}

		obj.GRID_COLUMN_NUM = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for CHESS_BOARD_CALC_ENLARGE, the second of the two settings stored without an int
	/// cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CHESS_BOARD_CALC_ENLARGE(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCGGGMapCfg obj = (CSCGGGMapCfg)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CHESS_BOARD_CALC_ENLARGE");
			else
				LuaDLL.luaL_error(L, "attempt to index CHESS_BOARD_CALC_ENLARGE on a nil value");
		}

		// Stores the number from slot 3 without truncation, so 1.25 stays 1.25.
		obj.CHESS_BOARD_CALC_ENLARGE = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
