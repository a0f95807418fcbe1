/*
 * Exposes the CSCBuffEffectDesc type to Lua scripts. Register must run before scripts use the
 * CSCBuffEffectDesc name, and it gives RegisterLib a constructor, a type query and fourteen getter
 * and setter pairs. Each accessor resolves the C# object from stack slot 1. Getters push one field
 * and report one result, and every setter truncates the number in slot 3 to an int, since all
 * fourteen fields here are written as int.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCBuffEffectDesc: New and a getter and setter per field.
/// </summary>
public class CSCBuffEffectDescWrap
{
	/// <summary>
	/// Set once when the class initialises and handed out unchanged by GetClassType.
	/// </summary>
	private static Type classType = typeof(CSCBuffEffectDesc);

	public static void Register(IntPtr L)
	{
		// New and GetClassType are the static functions on the CSCBuffEffectDesc table, and field
		// access goes through the array below.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCBuffEffectDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Fourteen keys, each bound to the accessor pair of the field it names. Scripts index by
		// these strings, so a renamed or mismatched key silently changes which member a script
		// reads or writes.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("parentBuffID", new LuaCSFunction(get_parentBuffID), new LuaCSFunction(set_parentBuffID)),
			new LuaField("parentIdx", new LuaCSFunction(get_parentIdx), new LuaCSFunction(set_parentIdx)),
			new LuaField("type", new LuaCSFunction(get_type), new LuaCSFunction(set_type)),
			new LuaField("param1", new LuaCSFunction(get_param1), new LuaCSFunction(set_param1)),
			new LuaField("param2", new LuaCSFunction(get_param2), new LuaCSFunction(set_param2)),
			new LuaField("param3", new LuaCSFunction(get_param3), new LuaCSFunction(set_param3)),
			new LuaField("param4", new LuaCSFunction(get_param4), new LuaCSFunction(set_param4)),
			new LuaField("param5", new LuaCSFunction(get_param5), new LuaCSFunction(set_param5)),
			new LuaField("param6", new LuaCSFunction(get_param6), new LuaCSFunction(set_param6)),
			new LuaField("param7", new LuaCSFunction(get_param7), new LuaCSFunction(set_param7)),
			new LuaField("param8", new LuaCSFunction(get_param8), new LuaCSFunction(set_param8)),
			new LuaField("trigger", new LuaCSFunction(get_trigger), new LuaCSFunction(set_trigger)),
			new LuaField("target_filter", new LuaCSFunction(get_target_filter), new LuaCSFunction(set_target_filter)),
			new LuaField("times", new LuaCSFunction(get_times), new LuaCSFunction(set_times)),
		};

		// Installs the table as the global CSCBuffEffectDesc with System.Object as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCBuffEffectDesc", typeof(CSCBuffEffectDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Called from native Lua through a delegate, which the attribute permits in ahead-of-time
	/// compiled builds.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCBuffEffectDesc(IntPtr L)
	{
		// Only an empty argument list builds an object. CSCBuffEffectDesc.New() sees 0 values and
		// succeeds, while CSCBuffEffectDesc.New(3) or CSCBuffEffectDesc:New() sees 1 and reaches
		// the error.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCBuffEffectDesc());
			// One result: the fresh object on top of the stack.
			return 1;
		}

		// The Lua error names this method so a script can tell which constructor rejected its
		// arguments.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffEffectDesc.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_parentBuffID(IntPtr L)
	{
		// Slot 1 is the object the script indexed, resolved to the C# instance and checked against
		// the name CSCBuffEffectDesc.
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		LuaScriptMgr.Push(L, obj.parentBuffID);
		// One pushed value means one result for Lua.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_parentBuffID(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.parentBuffID = (int)LuaScriptMgr.GetNumber(L, 3);
		// An assignment returns no values to Lua.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_parentIdx(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// Pushes parentIdx as stored, with no conversion on the way out.
		LuaScriptMgr.Push(L, obj.parentIdx);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_parentIdx(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// The fraction is dropped toward zero, so 2.5 stores 2 and -1.5 stores -1.
		obj.parentIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_type(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_type(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// The type field takes the same int truncation as the other numeric fields here.
		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param1(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// param1 through param8 use eight getters and setters with the same shape, differing only
		// in the field each one touches.
		LuaScriptMgr.Push(L, obj.param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param1(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// A script value of 10.9 is stored as 10, because the cast discards the fraction before
		// the write.
		obj.param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param2(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		LuaScriptMgr.Push(L, obj.param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param2(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// Same int conversion as param1.
		obj.param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param3(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		LuaScriptMgr.Push(L, obj.param3);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param3(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		obj.param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param4(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		LuaScriptMgr.Push(L, obj.param4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param4(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// Like the other params, any fractional part from Lua is lost here.
		obj.param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param5(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		LuaScriptMgr.Push(L, obj.param5);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param5(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		obj.param5 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param6(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		LuaScriptMgr.Push(L, obj.param6);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param6(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// param6 follows the same read, truncate and store steps.
		obj.param6 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param7(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		LuaScriptMgr.Push(L, obj.param7);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param7(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		obj.param7 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param8(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		LuaScriptMgr.Push(L, obj.param8);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param8(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// The last of the eight param setters, again an int cast of slot 3.
		obj.param8 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_trigger(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// Pushes trigger as an int, so a script reads back the truncated value and not the number
		// it wrote.
		LuaScriptMgr.Push(L, obj.trigger);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_trigger(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// Truncates toward zero: a trigger of 3.99 is stored as 3.
		obj.trigger = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_filter(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// Returns target_filter as stored in the object.
		LuaScriptMgr.Push(L, obj.target_filter);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_filter(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// Stored after the same int truncation as the params.
		obj.target_filter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_times(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// Returns the current times value as one result.
		LuaScriptMgr.Push(L, obj.times);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_times(IntPtr L)
	{
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffEffectDesc");
		// Setting times to 2.7 stores 2, since the cast drops the fraction.
		obj.times = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
