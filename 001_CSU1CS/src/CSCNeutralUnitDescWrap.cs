/*
 * Lets Lua scripts create and edit CSCNeutralUnitDesc rows. Register publishes a New constructor,
 * GetClassType, and one getter and setter pair per field under the name CSCNeutralUnitDesc. When a
 * script reads row.gold, the getter finds the row in slot 1 and pushes the field. When it assigns
 * row.gold = 50, the setter takes the value from slot 3 and writes it into the object fetched from
 * slot 1. Integer fields are truncated from Lua's numbers, while pos_x, pos_y, kill_per, drop_per
 * and the three rotate fields take the number with no cast.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCNeutralUnitDesc: New and a getter and setter per field.
/// </summary>
public class CSCNeutralUnitDescWrap
{
	/// <summary>
	/// Type handle that GetClassType returns to Lua.
	/// </summary>
	private static Type classType = typeof(CSCNeutralUnitDesc);

	/// <summary>
	/// Must run against a Lua state before scripts can call CSCNeutralUnitDesc.New or read any
	/// field. The string keys below are the names scripts use.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCNeutralUnitDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// All fourteen fields get both a getter and a setter, so scripts can read and overwrite
		// any of them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("mapid", new LuaCSFunction(get_mapid), new LuaCSFunction(set_mapid)),
			new LuaField("order", new LuaCSFunction(get_order), new LuaCSFunction(set_order)),
			new LuaField("resid", new LuaCSFunction(get_resid), new LuaCSFunction(set_resid)),
			new LuaField("pos_x", new LuaCSFunction(get_pos_x), new LuaCSFunction(set_pos_x)),
			new LuaField("pos_y", new LuaCSFunction(get_pos_y), new LuaCSFunction(set_pos_y)),
			new LuaField("wave", new LuaCSFunction(get_wave), new LuaCSFunction(set_wave)),
			new LuaField("gold", new LuaCSFunction(get_gold), new LuaCSFunction(set_gold)),
			new LuaField("mine", new LuaCSFunction(get_mine), new LuaCSFunction(set_mine)),
			new LuaField("kill_per", new LuaCSFunction(get_kill_per), new LuaCSFunction(set_kill_per)),
			new LuaField("drop_per", new LuaCSFunction(get_drop_per), new LuaCSFunction(set_drop_per)),
			new LuaField("rotate_x", new LuaCSFunction(get_rotate_x), new LuaCSFunction(set_rotate_x)),
			new LuaField("rotate_y", new LuaCSFunction(get_rotate_y), new LuaCSFunction(set_rotate_y)),
			new LuaField("rotate_z", new LuaCSFunction(get_rotate_z), new LuaCSFunction(set_rotate_z)),
		};

		// Publishes the table under the Lua name CSCNeutralUnitDesc, with System.Object given as
		// the base type.
		LuaScriptMgr.RegisterLib(L, "CSCNeutralUnitDesc", typeof(CSCNeutralUnitDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCNeutralUnitDesc(IntPtr L)
	{
		// lua_gettop_32 gives the number of values on the stack, which here are the arguments, and
		// only a call with none builds a row. CSCNeutralUnitDesc.New() passes zero arguments.
		// CSCNeutralUnitDesc:New() passes the library table and goes to the error below.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			// Each call makes a new row whose fields hold whatever the CSCNeutralUnitDesc
			// constructor gives them.
			LuaScriptMgr.PushObject(L, new CSCNeutralUnitDesc());
			return 1;
		}

		// luaL_error raises a Lua error carrying this message, so the caller gets an error instead
		// of a row.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCNeutralUnitDesc.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type without reading any arguments.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		// Getters make no argument-count check. Slot 1 must hold the row, which is where Lua puts
		// it for a field read such as row.wave.
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// The int is pushed as a Lua number; returning 1 makes it the value of the field
		// expression.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returning 0 pushes nothing, since an assignment yields no value to Lua.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mapid(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.mapid);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mapid(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// Int setters truncate toward zero, so assigning 7.8 stores 7 and -1.5 stores -1.
		obj.mapid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_order(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.order);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_order(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		obj.order = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_resid(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.resid);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_resid(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		obj.resid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_pos_x(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.pos_x);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_pos_x(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// There is no cast here, unlike the int fields, so row.pos_x = 12.75 keeps its fractional
		// part.
		obj.pos_x = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_pos_y(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.pos_y);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_pos_y(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		obj.pos_y = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_wave(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.wave);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_wave(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// A fractional wave from Lua is cut toward zero before it is stored, so 2.6 becomes 2.
		obj.wave = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_gold(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.gold);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_gold(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// gold truncates the same way: 99.99 is stored as 99.
		obj.gold = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mine(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.mine);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mine(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// mine is cast to int as well, so any fraction written from Lua is dropped.
		obj.mine = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_kill_per(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.kill_per);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_kill_per(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// kill_per is stored without a cast, so 0.35 stays 0.35 instead of collapsing to 0 as it
		// would in an int field.
		obj.kill_per = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_drop_per(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.drop_per);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_drop_per(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// drop_per keeps its fraction the same way kill_per does.
		obj.drop_per = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rotate_x(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.rotate_x);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rotate_x(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// The value goes in unconverted and no range is enforced, so 450 stays 450 rather than
		// wrapping.
		obj.rotate_x = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rotate_y(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.rotate_y);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rotate_y(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		obj.rotate_y = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rotate_z(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		LuaScriptMgr.Push(L, obj.rotate_z);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rotate_z(IntPtr L)
	{
		CSCNeutralUnitDesc obj = (CSCNeutralUnitDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCNeutralUnitDesc");
		// The last rotation axis is treated like the other two: whatever number is in slot 3 is
		// assigned directly.
		obj.rotate_z = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
