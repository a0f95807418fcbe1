/*
 * Exposes CSCUIWordTipsDesc to Lua with a no-argument constructor, a type query and seven fields.
 * Register sends the method and field tables to LuaScriptMgr.RegisterLib. Each field callback
 * takes the object from stack slot 1, and getters push one value while setters read the new value
 * and push nothing. Setters convert Lua numbers three ways: id, follow_mouse and disable are
 * truncated to int, the offsets and delay_time are narrowed to float, and content is taken as a
 * string.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCUIWordTipsDesc: New and a getter and setter per field.
/// </summary>
public class CSCUIWordTipsDescWrap
{
	private static Type classType = typeof(CSCUIWordTipsDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCUIWordTipsDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// The order of these entries has no effect on access, but each string must pair with the
		// getter and setter for the same member.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("content", new LuaCSFunction(get_content), new LuaCSFunction(set_content)),
			new LuaField("offset_x", new LuaCSFunction(get_offset_x), new LuaCSFunction(set_offset_x)),
			new LuaField("offset_y", new LuaCSFunction(get_offset_y), new LuaCSFunction(set_offset_y)),
			new LuaField("delay_time", new LuaCSFunction(get_delay_time), new LuaCSFunction(set_delay_time)),
			new LuaField("follow_mouse", new LuaCSFunction(get_follow_mouse), new LuaCSFunction(set_follow_mouse)),
			new LuaField("disable", new LuaCSFunction(get_disable), new LuaCSFunction(set_disable)),
		};

		LuaScriptMgr.RegisterLib(L, "CSCUIWordTipsDesc", typeof(CSCUIWordTipsDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Requires an empty argument list. New() returns one fresh row, and New(x) raises a Lua error
	/// naming the method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCUIWordTipsDesc(IntPtr L)
	{
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCUIWordTipsDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCUIWordTipsDesc.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// A Lua value of 104.6 stores 104, because the cast truncates.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_content(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		LuaScriptMgr.Push(L, obj.content);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_content(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		obj.content = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_offset_x(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		LuaScriptMgr.Push(L, obj.offset_x);
		return 1;
	}

	/// <summary>
	/// offset_x and offset_y are narrowed to float, so a Lua value like 0.3 is kept as the nearest
	/// float, about 0.300000012.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_offset_x(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		obj.offset_x = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_offset_y(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		LuaScriptMgr.Push(L, obj.offset_y);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_offset_y(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		obj.offset_y = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_delay_time(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		LuaScriptMgr.Push(L, obj.delay_time);
		return 1;
	}

	/// <summary>
	/// delay_time is narrowed to float in the same way as the offsets, so very large values become
	/// infinity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_delay_time(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		obj.delay_time = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The getter pushes follow_mouse as the int stored on the row.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_follow_mouse(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		LuaScriptMgr.Push(L, obj.follow_mouse);
		return 1;
	}

	/// <summary>
	/// follow_mouse is an int, so 0.9 from Lua truncates to 0 and 1.5 to 1. Scripts must pass whole
	/// numbers to get the value they expect.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_follow_mouse(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		obj.follow_mouse = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_disable(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		LuaScriptMgr.Push(L, obj.disable);
		return 1;
	}

	/// <summary>
	/// disable is truncated to int the same way, so -0.5 stores 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_disable(IntPtr L)
	{
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIWordTipsDesc");
		obj.disable = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
