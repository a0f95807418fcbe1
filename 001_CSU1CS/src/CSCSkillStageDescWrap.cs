/*
 * Lets Lua scripts create CSCSkillStageDesc objects and read or write each of their fields by
 * name. Register hands RegisterLib two method callbacks and a table that pairs each Lua-visible
 * field name with a static getter and setter below. A getter takes the object from stack slot 1,
 * pushes the field and returns one result. A setter takes the object from slot 1 and the new value
 * from slot 3, stores it and returns no results. Of the 36 fields, 29 setters truncate the number
 * to int, six store it uncast, and armor_eff_mods takes a whole CSArmorEffectMod array.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCSkillStageDesc: New and a getter and setter per field.
/// </summary>
public class CSCSkillStageDescWrap
{
	/// <summary>
	/// Cached Type that GetClassType pushes so scripts can obtain the System.Type of the bound
	/// class; it must name the same type as the typeof passed to RegisterLib in Register and the
	/// casts in every getter and setter, or these would disagree about which class is bound.
	/// </summary>
	private static Type classType = typeof(CSCSkillStageDesc);

	/// <summary>
	/// Builds the method and field tables and registers them on the Lua state L under the name
	/// CSCSkillStageDesc; script code on that state that uses New, GetClassType or the field names
	/// depends on this call.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Two methods only: New, which builds a row, and GetClassType, which returns the bound
		// Type; the row's data is otherwise reached through the field table below.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCSkillStageDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Each of the 36 entries binds the name scripts use to a getter and a setter. The string
		// and the callbacks are matched by hand, so an entry whose callbacks belong to another
		// field would read and write that other field with no error raised here. Adding a field to
		// the row needs a new entry here and a new getter and setter pair.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("target_filter", new LuaCSFunction(get_target_filter), new LuaCSFunction(set_target_filter)),
			new LuaField("hit_interval", new LuaCSFunction(get_hit_interval), new LuaCSFunction(set_hit_interval)),
			new LuaField("prepare_time", new LuaCSFunction(get_prepare_time), new LuaCSFunction(set_prepare_time)),
			new LuaField("hit_count", new LuaCSFunction(get_hit_count), new LuaCSFunction(set_hit_count)),
			new LuaField("target_count", new LuaCSFunction(get_target_count), new LuaCSFunction(set_target_count)),
			new LuaField("stage_type", new LuaCSFunction(get_stage_type), new LuaCSFunction(set_stage_type)),
			new LuaField("stage_param1", new LuaCSFunction(get_stage_param1), new LuaCSFunction(set_stage_param1)),
			new LuaField("stage_param2", new LuaCSFunction(get_stage_param2), new LuaCSFunction(set_stage_param2)),
			new LuaField("stage_param3", new LuaCSFunction(get_stage_param3), new LuaCSFunction(set_stage_param3)),
			new LuaField("stage_param4", new LuaCSFunction(get_stage_param4), new LuaCSFunction(set_stage_param4)),
			new LuaField("stage_param5", new LuaCSFunction(get_stage_param5), new LuaCSFunction(set_stage_param5)),
			new LuaField("targeting_method", new LuaCSFunction(get_targeting_method), new LuaCSFunction(set_targeting_method)),
			new LuaField("targeting_method_param1", new LuaCSFunction(get_targeting_method_param1), new LuaCSFunction(set_targeting_method_param1)),
			new LuaField("targeting_method_param2", new LuaCSFunction(get_targeting_method_param2), new LuaCSFunction(set_targeting_method_param2)),
			new LuaField("targeting_method_param3", new LuaCSFunction(get_targeting_method_param3), new LuaCSFunction(set_targeting_method_param3)),
			new LuaField("range_type", new LuaCSFunction(get_range_type), new LuaCSFunction(set_range_type)),
			new LuaField("range_param1", new LuaCSFunction(get_range_param1), new LuaCSFunction(set_range_param1)),
			new LuaField("range_param2", new LuaCSFunction(get_range_param2), new LuaCSFunction(set_range_param2)),
			new LuaField("range_param3", new LuaCSFunction(get_range_param3), new LuaCSFunction(set_range_param3)),
			new LuaField("range_param4", new LuaCSFunction(get_range_param4), new LuaCSFunction(set_range_param4)),
			new LuaField("dmg_range_type", new LuaCSFunction(get_dmg_range_type), new LuaCSFunction(set_dmg_range_type)),
			new LuaField("effect_num", new LuaCSFunction(get_effect_num), new LuaCSFunction(set_effect_num)),
			new LuaField("effect_param1", new LuaCSFunction(get_effect_param1), new LuaCSFunction(set_effect_param1)),
			new LuaField("effect_param2", new LuaCSFunction(get_effect_param2), new LuaCSFunction(set_effect_param2)),
			new LuaField("effect_param3", new LuaCSFunction(get_effect_param3), new LuaCSFunction(set_effect_param3)),
			new LuaField("effect_param4", new LuaCSFunction(get_effect_param4), new LuaCSFunction(set_effect_param4)),
			new LuaField("effect_param5", new LuaCSFunction(get_effect_param5), new LuaCSFunction(set_effect_param5)),
			new LuaField("effect_param6", new LuaCSFunction(get_effect_param6), new LuaCSFunction(set_effect_param6)),
			new LuaField("effect_param7", new LuaCSFunction(get_effect_param7), new LuaCSFunction(set_effect_param7)),
			new LuaField("effect_param8", new LuaCSFunction(get_effect_param8), new LuaCSFunction(set_effect_param8)),
			new LuaField("armor_eff_mods", new LuaCSFunction(get_armor_eff_mods), new LuaCSFunction(set_armor_eff_mods)),
			new LuaField("target_filter_and", new LuaCSFunction(get_target_filter_and), new LuaCSFunction(set_target_filter_and)),
			new LuaField("targeting_method_param4", new LuaCSFunction(get_targeting_method_param4), new LuaCSFunction(set_targeting_method_param4)),
			new LuaField("target_filter2", new LuaCSFunction(get_target_filter2), new LuaCSFunction(set_target_filter2)),
			new LuaField("effect_type", new LuaCSFunction(get_effect_type), new LuaCSFunction(set_effect_type)),
		};

		// Passes the Lua-visible name, the bound type, both tables and System.Object as the base
		// type; the name string is the same one given to GetNetObjectSelf in every getter and
		// setter.
		LuaScriptMgr.RegisterLib(L, "CSCSkillStageDesc", typeof(CSCSkillStageDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Marks the method as a native callback of type LuaCSFunction, which ahead-of-time compiled
	/// Mono builds need before a static method can be handed to native Lua code; each callback in
	/// this class carries the same attribute.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCSkillStageDesc(IntPtr L)
	{
		// lua_gettop counts the values the caller left on the stack, and the constructor takes
		// none, so only an empty stack builds a row. CSCSkillStageDesc.New() gives a count of 0
		// and succeeds; New(5), or CSCSkillStageDesc:New() whose colon passes the class table as a
		// first argument, gives 1 and reaches the error.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			// Pushes the new object as the single result, which the return of 1 reports to Lua;
			// its fields hold whatever the parameterless constructor sets until scripts assign
			// them.
			LuaScriptMgr.PushObject(L, new CSCSkillStageDesc());
			return 1;
		}

		// Any other argument count raises a Lua error with this message instead of building a row,
		// so the failure shows up in the script at the call of New.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillStageDesc.New");
		// Reports zero results on the path past luaL_error.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType as the one result; the call reads nothing from the stack, so
		// any arguments given to it are ignored.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every get_ method follows this pattern: slot 1 holds the object being read, its field is
	/// pushed, and 1 is returned because exactly one value was pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		// The explicit cast needs the object in slot 1 to be a CSCSkillStageDesc, else it throws
		// InvalidCastException; if null comes back, the cast passes and the field access on the
		// next line throws NullReferenceException instead.
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// id goes out as a Lua number; since any int converts exactly to a double and back, a
		// value read here and written back through set_id is unchanged.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		// Every set_ method follows this pattern: the object comes from slot 1, and 0 is returned
		// because nothing is pushed back. The (int) cast truncates toward zero, so writing 7.9
		// stores 7 and -7.9 stores -7; a number beyond the int range gives an unspecified result
		// under the default unchecked conversion of C#.
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_filter(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.target_filter);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_filter(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// target_filter, target_filter_and and target_filter2 are three separate int fields with
		// their own setters; writing one leaves the other two as they were, and fractions are
		// dropped, so 3.5 is stored as 3.
		obj.target_filter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_interval(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.hit_interval);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_interval(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// Unlike most setters, hit_interval takes the Lua number with no int cast, so a fraction
		// such as 0.25 is kept as 0.25; the field's type must keep accepting the result of
		// GetNumber directly for this line to compile.
		obj.hit_interval = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_prepare_time(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.prepare_time);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_prepare_time(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// prepare_time is also stored uncast, so writing 1.5 keeps 1.5, whereas an int-cast field
		// such as hit_count given 1.5 would hold 1.
		obj.prepare_time = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_count(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.hit_count);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_count(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// hit_count is truncated before storing: writing 2.99 stores 2, and writing 0.5 stores 0;
		// no lower or upper bound is applied.
		obj.hit_count = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_count(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.target_count);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_count(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// target_count passes through the same truncation with no range check, so a negative
		// number such as -3 is stored as -3.
		obj.target_count = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_stage_type(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// stage_type is pushed as a plain number, so Lua code compares it with raw values such as
		// 1 and 2 rather than with CSCSkillStage members.
		LuaScriptMgr.Push(L, obj.stage_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_stage_type(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// Nothing here checks the value against CSCSkillStage: writing 2.9 stores 2, the number
		// that enum names ChantTwoTimes, while 7 is stored as 7 even though the enum lists no such
		// member.
		obj.stage_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_stage_param1(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.stage_param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_stage_param1(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// stage_param1 to stage_param5 are five separate int fields bound one to one; none is
		// checked against stage_type, so each must be written on its own.
		obj.stage_param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_stage_param2(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.stage_param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_stage_param2(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.stage_param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_stage_param3(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.stage_param3);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_stage_param3(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.stage_param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_stage_param4(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.stage_param4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_stage_param4(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.stage_param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_stage_param5(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.stage_param5);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_stage_param5(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.stage_param5 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_targeting_method(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.targeting_method);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_targeting_method(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// targeting_method and its four param fields are bound independently, so changing the
		// method from Lua neither resets nor validates its params; scripts write each param they
		// need.
		obj.targeting_method = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_targeting_method_param1(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.targeting_method_param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_targeting_method_param1(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.targeting_method_param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_targeting_method_param2(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.targeting_method_param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_targeting_method_param2(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.targeting_method_param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_targeting_method_param3(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.targeting_method_param3);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_targeting_method_param3(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.targeting_method_param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range_type(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.range_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range_type(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// range_type is truncated to int, while the four range_param fields below are stored
		// uncast, so 2.5 becomes 2 here but stays 2.5 in range_param1.
		obj.range_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range_param1(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.range_param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range_param1(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// range_param1 to range_param4 take the Lua number with no cast, so fractions survive;
		// writing 3.75 stores 3.75.
		obj.range_param1 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range_param2(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.range_param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range_param2(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.range_param2 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range_param3(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.range_param3);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range_param3(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.range_param3 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range_param4(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.range_param4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range_param4(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// Last of the uncast range setters; like range_param1 to range_param3 it applies no bound,
		// so a negative value such as -1.5 is stored as given.
		obj.range_param4 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dmg_range_type(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.dmg_range_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dmg_range_type(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// dmg_range_type is an int field apart from range_type; setting one leaves the other
		// unchanged, and 1.9 is stored as 1.
		obj.dmg_range_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_num(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.effect_num);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_num(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// No code here ties effect_num to the effect_param fields: writing effect_num changes none
		// of them, and each effect_param keeps its value until its own setter runs.
		obj.effect_num = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_param1(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.effect_param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_param1(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.effect_param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_param2(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.effect_param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_param2(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.effect_param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_param3(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.effect_param3);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_param3(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.effect_param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_param4(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.effect_param4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_param4(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.effect_param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_param5(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.effect_param5);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_param5(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.effect_param5 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_param6(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.effect_param6);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_param6(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.effect_param6 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_param7(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.effect_param7);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_param7(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.effect_param7 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_param8(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.effect_param8);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_param8(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// effect_param8 is the last of eight effect_param setters, each truncating the same way;
		// -0.5, for example, is stored as 0.
		obj.effect_param8 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_armor_eff_mods(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// Uses PushArray rather than Push, the only getter here that does, so Lua receives the
		// array as one value instead of a number.
		LuaScriptMgr.PushArray(L, obj.armor_eff_mods);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_armor_eff_mods(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// GetArrayObject reads slot 3 with CSArmorEffectMod as the element type, and the result
		// replaces the field's array reference as a whole; this binding offers no setter for a
		// single entry.
		obj.armor_eff_mods = LuaScriptMgr.GetArrayObject<CSArmorEffectMod>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_filter_and(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.target_filter_and);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_filter_and(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		obj.target_filter_and = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_targeting_method_param4(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.targeting_method_param4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_targeting_method_param4(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// targeting_method_param4 sits near the end of the field table, apart from params 1 to 3;
		// the position of an entry there does not affect which field its setter writes.
		obj.targeting_method_param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_filter2(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		LuaScriptMgr.Push(L, obj.target_filter2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_filter2(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// target_filter2 is truncated like target_filter but stored in its own field, so the two
		// can hold different values.
		obj.target_filter2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effect_type(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// effect_type is read from its own field, distinct from effect_num and the effect_param
		// fields, and pushed as a number.
		LuaScriptMgr.Push(L, obj.effect_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effect_type(IntPtr L)
	{
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		// effect_type, the last entry of the field table, is truncated to int like the others; a
		// row built by New and given no value here keeps whatever the constructor set.
		obj.effect_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
