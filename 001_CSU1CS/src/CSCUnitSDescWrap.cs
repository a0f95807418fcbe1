/*
 * Exposes CSCUnitSDesc objects to Lua by registering a global class table with New, GetClassType
 * and nineteen fields, each backed by a static getter and setter. Scalar getters push the field's
 * value and setters convert slot 3 to the field's type: an int cast for most numbers, no cast for
 * radius and block_radius, and GetString is not used because no field here is a string. The two
 * array fields, skills and skills_priorities, use PushArray and GetArrayNumber<int> instead. Every
 * callback reads its target object from slot 1 and keeps no state besides the cached Type.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCUnitSDesc: New and a getter and setter per field.
/// </summary>
public class CSCUnitSDescWrap
{
	/// <summary>
	/// Kept so GetClassType can push it directly on each call.
	/// </summary>
	private static Type classType = typeof(CSCUnitSDesc);

	/// <summary>
	/// Builds the Lua method and field tables and registers them in one call. Each Lua key must be
	/// wired to the callbacks for the same C# field; a mismatch still compiles.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCUnitSDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Nineteen field entries. Any CSCUnitSDesc field missing from this list cannot be read or
		// written from Lua through this binding.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("use_csharp", new LuaCSFunction(get_use_csharp), new LuaCSFunction(set_use_csharp)),
			new LuaField("radius", new LuaCSFunction(get_radius), new LuaCSFunction(set_radius)),
			new LuaField("block_radius", new LuaCSFunction(get_block_radius), new LuaCSFunction(set_block_radius)),
			new LuaField("unit_type", new LuaCSFunction(get_unit_type), new LuaCSFunction(set_unit_type)),
			new LuaField("armor_type", new LuaCSFunction(get_armor_type), new LuaCSFunction(set_armor_type)),
			new LuaField("target_type", new LuaCSFunction(get_target_type), new LuaCSFunction(set_target_type)),
			new LuaField("ai_type", new LuaCSFunction(get_ai_type), new LuaCSFunction(set_ai_type)),
			new LuaField("ai_target_filter", new LuaCSFunction(get_ai_target_filter), new LuaCSFunction(set_ai_target_filter)),
			new LuaField("cure_limits", new LuaCSFunction(get_cure_limits), new LuaCSFunction(set_cure_limits)),
			new LuaField("invisible_unit", new LuaCSFunction(get_invisible_unit), new LuaCSFunction(set_invisible_unit)),
			new LuaField("anti_invisiblity", new LuaCSFunction(get_anti_invisiblity), new LuaCSFunction(set_anti_invisiblity)),
			new LuaField("race_id", new LuaCSFunction(get_race_id), new LuaCSFunction(set_race_id)),
			new LuaField("push_mbt_no", new LuaCSFunction(get_push_mbt_no), new LuaCSFunction(set_push_mbt_no)),
			new LuaField("is_no_reflect_dmg", new LuaCSFunction(get_is_no_reflect_dmg), new LuaCSFunction(set_is_no_reflect_dmg)),
			new LuaField("is_dissipated", new LuaCSFunction(get_is_dissipated), new LuaCSFunction(set_is_dissipated)),
			new LuaField("move_type", new LuaCSFunction(get_move_type), new LuaCSFunction(set_move_type)),
			new LuaField("skills", new LuaCSFunction(get_skills), new LuaCSFunction(set_skills)),
			new LuaField("skills_priorities", new LuaCSFunction(get_skills_priorities), new LuaCSFunction(set_skills_priorities)),
		};

		// Registers under the global name CSCUnitSDesc with System.Object as the base, matching
		// the type name each callback passes to GetNetObjectSelf.
		LuaScriptMgr.RegisterLib(L, "CSCUnitSDesc", typeof(CSCUnitSDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Constructor for Lua that returns one value, the new object, on success. Callers must use dot
	/// syntax: CSCUnitSDesc:New() passes the class table as an argument and is rejected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCUnitSDesc(IntPtr L)
	{
		// Zero arguments is the only accepted form. For example, CSCUnitSDesc.New(5) gives a top
		// of 1 and reaches the error below.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCUnitSDesc());
			return 1;
		}

		// Raises a Lua error carrying this method name. The return value after it exists only for
		// the C# signature.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitSDesc.New");
		return 0;
	}

	/// <summary>
	/// Pushes the cached Type and reports one result, reading nothing from the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern used by every get_ method here: the object is taken from slot 1, one value is
	/// pushed and 1 is returned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// Setter pattern used by every set_ method here: the object is changed in place and 0 is
	/// returned, so Lua gets no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_use_csharp(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.use_csharp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_use_csharp(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		// Stored as an int through a truncating cast, so writing 1.8 stores 1.
		obj.use_csharp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_radius(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.radius);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_radius(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		// Unlike the other numeric setters, this one has no cast, so radius keeps whatever
		// GetNumber returns without truncation. Writing 1.5 keeps 1.5.
		obj.radius = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_block_radius(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.block_radius);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_block_radius(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		// No cast, as for radius, so fractional values are kept.
		obj.block_radius = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_unit_type(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.unit_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_unit_type(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		// Integer fields such as unit_type take slot 3 through GetNumber and a truncating (int)
		// cast. Values are not checked against any list of allowed types.
		obj.unit_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_armor_type(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.armor_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_armor_type(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.armor_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_type(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.target_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_type(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.target_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ai_type(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.ai_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ai_type(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.ai_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ai_target_filter(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.ai_target_filter);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ai_target_filter(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.ai_target_filter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_cure_limits(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.cure_limits);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_cure_limits(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.cure_limits = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_invisible_unit(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.invisible_unit);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_invisible_unit(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.invisible_unit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_anti_invisiblity(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.anti_invisiblity);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_anti_invisiblity(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.anti_invisiblity = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_race_id(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.race_id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_race_id(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		// Truncating cast as for the other ints, so -3.5 becomes -3.
		obj.race_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_push_mbt_no(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.push_mbt_no);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_push_mbt_no(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.push_mbt_no = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_no_reflect_dmg(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.is_no_reflect_dmg);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_no_reflect_dmg(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.is_no_reflect_dmg = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_dissipated(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.is_dissipated);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_dissipated(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.is_dissipated = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_move_type(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.Push(L, obj.move_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_move_type(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		obj.move_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_skills(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		// Array fields are pushed with PushArray rather than Push, so Lua receives the whole int
		// array in one value.
		LuaScriptMgr.PushArray(L, obj.skills);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_skills(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		// Builds an int[] from the value in slot 3 and replaces the whole skills field with it.
		// This binding has no per-element setter, so changing one entry from Lua means assigning a
		// full new array.
		obj.skills = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_skills_priorities(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		LuaScriptMgr.PushArray(L, obj.skills_priorities);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_skills_priorities(IntPtr L)
	{
		CSCUnitSDesc obj = (CSCUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSDesc");
		// Replaced whole, as with skills. skills and skills_priorities are set independently, so
		// nothing here keeps their lengths equal.
		obj.skills_priorities = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}
}
