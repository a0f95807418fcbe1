/*
 * Exposes the CSCBuffCDesc row type to Lua scripts. Register must run on a Lua state before any
 * script uses the CSCBuffCDesc name, and it hands RegisterLib a constructor, a type query and one
 * getter and setter pair per field, keyed by the Lua field name. Each accessor finds the C# object
 * in stack slot 1. A getter then pushes one field and reports one result, while a setter converts
 * the value in slot 3, writes it and reports none. The efxs field holds arrays of CSCBuffCEfxDesc,
 * the type bound by the next wrapper.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCBuffCDesc: New and a getter and setter per field.
/// </summary>
public class CSCBuffCDescWrap
{
	/// <summary>
	/// Set once when the class initialises, and GetClassType pushes this Type so a script gets the
	/// C# type object instead of the Lua table built by Register.
	/// </summary>
	private static Type classType = typeof(CSCBuffCDesc);

	public static void Register(IntPtr L)
	{
		// These are static functions on the CSCBuffCDesc table: New builds an empty row and
		// GetClassType returns classType.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCBuffCDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Each entry pairs a Lua key with its getter and setter. Scripts use the key string, so
		// renaming it breaks Lua code even when the C# field keeps its name, and accessors paired
		// with the wrong key would read or write the wrong member.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("scale", new LuaCSFunction(get_scale), new LuaCSFunction(set_scale)),
			new LuaField("disp_type", new LuaCSFunction(get_disp_type), new LuaCSFunction(set_disp_type)),
			new LuaField("disp_param1", new LuaCSFunction(get_disp_param1), new LuaCSFunction(set_disp_param1)),
			new LuaField("is_scale_with_parent", new LuaCSFunction(get_is_scale_with_parent), new LuaCSFunction(set_is_scale_with_parent)),
			new LuaField("is_influence_by_effect_quality", new LuaCSFunction(get_is_influence_by_effect_quality), new LuaCSFunction(set_is_influence_by_effect_quality)),
			new LuaField("efxs", new LuaCSFunction(get_efxs), new LuaCSFunction(set_efxs)),
		};

		// Registers under the global name CSCBuffCDesc with System.Object as the base type, using
		// the two arrays exactly as built above.
		LuaScriptMgr.RegisterLib(L, "CSCBuffCDesc", typeof(CSCBuffCDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Native Lua calls this through a delegate, and the attribute marks it as a reverse P/Invoke
	/// target, which ahead-of-time compiled builds need.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCBuffCDesc(IntPtr L)
	{
		// Only a call with no arguments builds a row. CSCBuffCDesc.New() sees 0 values and pushes
		// a fresh object, while CSCBuffCDesc.New(1) or the colon form CSCBuffCDesc:New(), which
		// passes the table itself, sees 1 and falls through to the error.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCBuffCDesc());
			// One result: the new object left on top of the stack.
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffCDesc.New");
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
		// Slot 1 is the row the script indexed, as in row.id, and GetNetObjectSelf resolves it to
		// the C# object, checked against the name CSCBuffCDesc.
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		LuaScriptMgr.Push(L, obj.id);
		// Returning 1 tells Lua that the pushed field value is the single result.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// Setters return 0 because an assignment gives Lua no value back.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_scale(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		LuaScriptMgr.Push(L, obj.scale);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_scale(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		// Lua numbers arrive as double and are narrowed to float here, so 0.1 is stored as the
		// nearest float, about 0.100000001.
		obj.scale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_disp_type(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		LuaScriptMgr.Push(L, obj.disp_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_disp_type(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		// The int cast truncates toward zero: 2.9 stores 2 and -2.9 stores -2, and the same holds
		// for every int field below.
		obj.disp_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_disp_param1(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		LuaScriptMgr.Push(L, obj.disp_param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_disp_param1(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		obj.disp_param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_scale_with_parent(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		LuaScriptMgr.Push(L, obj.is_scale_with_parent);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_scale_with_parent(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		obj.is_scale_with_parent = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_influence_by_effect_quality(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		LuaScriptMgr.Push(L, obj.is_influence_by_effect_quality);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_influence_by_effect_quality(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		obj.is_influence_by_effect_quality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efxs(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		// PushArray hands the whole efxs array to Lua as one value.
		LuaScriptMgr.PushArray(L, obj.efxs);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efxs(IntPtr L)
	{
		CSCBuffCDesc obj = (CSCBuffCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffCDesc");
		// GetArrayObject converts the value in slot 3 to a CSCBuffCEfxDesc array. The assignment
		// then replaces the row's array reference as a whole instead of editing its elements.
		obj.efxs = LuaScriptMgr.GetArrayObject<CSCBuffCEfxDesc>(L, 3);
		return 0;
	}
}
