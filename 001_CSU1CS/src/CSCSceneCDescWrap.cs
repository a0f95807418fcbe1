/*
 * Lets Lua scripts create and edit CSCSceneCDesc rows through a New constructor and a getter and
 * setter pair for each of its eleven fields. A field read or write from Lua lands in the matching
 * callback, which fetches the row from slot 1, and setters take the new value from slot 3. Six
 * fields are set from Lua strings and id is truncated to int. The four fake_shadow number fields
 * are narrowed from Lua's double to float before being stored.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCSceneCDesc: New and a getter and setter per field.
/// </summary>
public class CSCSceneCDescWrap
{
	/// <summary>
	/// Type handle that GetClassType returns to Lua.
	/// </summary>
	private static Type classType = typeof(CSCSceneCDesc);

	/// <summary>
	/// Must run before scripts call CSCSceneCDesc.New or touch any field; the keys below are the
	/// exact names scripts use.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCSceneCDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Eleven fields, each readable and writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("high_path", new LuaCSFunction(get_high_path), new LuaCSFunction(set_high_path)),
			new LuaField("medium_path", new LuaCSFunction(get_medium_path), new LuaCSFunction(set_medium_path)),
			new LuaField("low_path", new LuaCSFunction(get_low_path), new LuaCSFunction(set_low_path)),
			new LuaField("baked_unit_ambient", new LuaCSFunction(get_baked_unit_ambient), new LuaCSFunction(set_baked_unit_ambient)),
			new LuaField("fake_shadow_angle", new LuaCSFunction(get_fake_shadow_angle), new LuaCSFunction(set_fake_shadow_angle)),
			new LuaField("fake_shadow_offset_x", new LuaCSFunction(get_fake_shadow_offset_x), new LuaCSFunction(set_fake_shadow_offset_x)),
			new LuaField("fake_shadow_offset_y", new LuaCSFunction(get_fake_shadow_offset_y), new LuaCSFunction(set_fake_shadow_offset_y)),
			new LuaField("fake_shadow_length", new LuaCSFunction(get_fake_shadow_length), new LuaCSFunction(set_fake_shadow_length)),
			new LuaField("fake_shadow_mat", new LuaCSFunction(get_fake_shadow_mat), new LuaCSFunction(set_fake_shadow_mat)),
			new LuaField("planar_shadow_color", new LuaCSFunction(get_planar_shadow_color), new LuaCSFunction(set_planar_shadow_color)),
		};

		// Publishes the table under the Lua name CSCSceneCDesc, with System.Object given as the
		// base type.
		LuaScriptMgr.RegisterLib(L, "CSCSceneCDesc", typeof(CSCSceneCDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCSceneCDesc(IntPtr L)
	{
		// Only a call with no arguments builds a row, so CSCSceneCDesc.New() works, while a colon
		// call passes one value and is rejected.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCSceneCDesc());
			return 1;
		}

		// Raises a Lua error naming the method, so a bad call gets an error instead of a row.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSceneCDesc.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type and ignores any arguments.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		// As with all getters here, no argument count is checked and the row is expected in slot
		// 1.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_high_path(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		LuaScriptMgr.Push(L, obj.high_path);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_high_path(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		// GetString reads slot 3 as text. The three path fields are separate, so setting high_path
		// leaves medium_path and low_path unchanged.
		obj.high_path = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_medium_path(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		LuaScriptMgr.Push(L, obj.medium_path);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_medium_path(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		obj.medium_path = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_low_path(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		LuaScriptMgr.Push(L, obj.low_path);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_low_path(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		obj.low_path = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_baked_unit_ambient(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		LuaScriptMgr.Push(L, obj.baked_unit_ambient);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_baked_unit_ambient(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		// baked_unit_ambient is assigned from GetString like the paths, so the setter takes text
		// rather than a number.
		obj.baked_unit_ambient = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fake_shadow_angle(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		LuaScriptMgr.Push(L, obj.fake_shadow_angle);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fake_shadow_angle(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		// The cast rounds to the nearest float, so 0.1 from Lua is stored as about 0.100000001 and
		// reads back through the getter with that small difference.
		obj.fake_shadow_angle = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fake_shadow_offset_x(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		LuaScriptMgr.Push(L, obj.fake_shadow_offset_x);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fake_shadow_offset_x(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		// In C#, a double beyond float's range of about 3.4e38 becomes infinity when cast, so an
		// oversized offset does not come back unchanged.
		obj.fake_shadow_offset_x = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fake_shadow_offset_y(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		LuaScriptMgr.Push(L, obj.fake_shadow_offset_y);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fake_shadow_offset_y(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		obj.fake_shadow_offset_y = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fake_shadow_length(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		LuaScriptMgr.Push(L, obj.fake_shadow_length);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fake_shadow_length(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		// The length is narrowed to float like the angle and the offsets, and no range is checked
		// here.
		obj.fake_shadow_length = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fake_shadow_mat(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		LuaScriptMgr.Push(L, obj.fake_shadow_mat);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fake_shadow_mat(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		// fake_shadow_mat is set from a string, the same way as the paths.
		obj.fake_shadow_mat = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_planar_shadow_color(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		LuaScriptMgr.Push(L, obj.planar_shadow_color);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_planar_shadow_color(IntPtr L)
	{
		CSCSceneCDesc obj = (CSCSceneCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSceneCDesc");
		// planar_shadow_color is also set from a string; this binding does no parsing of the text
		// it stores.
		obj.planar_shadow_color = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
}
