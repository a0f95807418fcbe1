/*
 * Exposes the CSCBuffCEfxDesc type, the element type of CSCBuffCDesc.efxs, to Lua scripts.
 * Register must run before scripts use the CSCBuffCEfxDesc name, and it passes RegisterLib a
 * constructor, a type query and a getter and setter pair for each field. Every accessor resolves
 * the C# object from stack slot 1. Getters push one field and report one result, and setters
 * convert slot 3, using a string read for anchor and prefab_name, a float narrowing for delay and
 * an int cast for the rest.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCBuffCEfxDesc: New and a getter and setter per field.
/// </summary>
public class CSCBuffCEfxDescWrap
{
	/// <summary>
	/// Set once when the class initialises and returned unchanged by every GetClassType call.
	/// </summary>
	private static Type classType = typeof(CSCBuffCEfxDesc);

	public static void Register(IntPtr L)
	{
		// New and GetClassType are the only static functions placed on the CSCBuffCEfxDesc table.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCBuffCEfxDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// The key strings are the names scripts index, so each must stay paired with the accessors
		// of the same field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("anchor", new LuaCSFunction(get_anchor), new LuaCSFunction(set_anchor)),
			new LuaField("delay", new LuaCSFunction(get_delay), new LuaCSFunction(set_delay)),
			new LuaField("prefab_name", new LuaCSFunction(get_prefab_name), new LuaCSFunction(set_prefab_name)),
			new LuaField("inherit_rot", new LuaCSFunction(get_inherit_rot), new LuaCSFunction(set_inherit_rot)),
			new LuaField("not_follow_anchor", new LuaCSFunction(get_not_follow_anchor), new LuaCSFunction(set_not_follow_anchor)),
			new LuaField("ui_efx", new LuaCSFunction(get_ui_efx), new LuaCSFunction(set_ui_efx)),
			new LuaField("is_hit_efx", new LuaCSFunction(get_is_hit_efx), new LuaCSFunction(set_is_hit_efx)),
		};

		// Binds all of the above under the global CSCBuffCEfxDesc with System.Object as the base
		// type.
		LuaScriptMgr.RegisterLib(L, "CSCBuffCEfxDesc", typeof(CSCBuffCEfxDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCBuffCEfxDesc(IntPtr L)
	{
		// A zero argument count is the only accepted form. CSCBuffCEfxDesc.New() pushes a new
		// object, while CSCBuffCEfxDesc:New() passes the table as one argument and so reaches the
		// error.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCBuffCEfxDesc());
			// Reports one result, the object just pushed.
			return 1;
		}

		// Any other argument count raises a Lua error that names this method.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffCEfxDesc.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_anchor(IntPtr L)
	{
		// Slot 1 is the indexed object, resolved to the C# instance and checked against the name
		// CSCBuffCEfxDesc.
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		LuaScriptMgr.Push(L, obj.anchor);
		// One pushed value, so one result.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_anchor(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.anchor = LuaScriptMgr.GetString(L, 3);
		// No value is returned to Lua after an assignment.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_delay(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		LuaScriptMgr.Push(L, obj.delay);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_delay(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		// The double from Lua is narrowed to float, so a delay of 0.3 is stored as the nearest
		// float, about 0.300000012.
		obj.delay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_prefab_name(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		LuaScriptMgr.Push(L, obj.prefab_name);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_prefab_name(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		// Stored as read from slot 3 by GetString, with no check on its content here.
		obj.prefab_name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_inherit_rot(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		LuaScriptMgr.Push(L, obj.inherit_rot);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_inherit_rot(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		// The int cast drops any fraction toward zero, so 1.7 stores 1 and -0.5 stores 0.
		obj.inherit_rot = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_not_follow_anchor(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		LuaScriptMgr.Push(L, obj.not_follow_anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_not_follow_anchor(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		// Same int conversion as inherit_rot, so a script value of 1.9 becomes 1.
		obj.not_follow_anchor = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ui_efx(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		LuaScriptMgr.Push(L, obj.ui_efx);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ui_efx(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		// The Lua number is truncated to an int before it is stored.
		obj.ui_efx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_hit_efx(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		LuaScriptMgr.Push(L, obj.is_hit_efx);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_hit_efx(IntPtr L)
	{
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCEfxDesc");
		// The last setter follows the same pattern: resolve slot 1, truncate slot 3 to int, return
		// no results.
		obj.is_hit_efx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
