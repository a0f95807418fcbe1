/*
 * Exposes the CSCBuffSDesc row to Lua under the same global name, with a New constructor,
 * GetClassType, and a getter and setter for each of its 21 fields. Register has to run on a Lua
 * state before scripts use the name. Each field callback fetches the row from stack slot 1.
 * Getters push one value and return 1; setters store the value from slot 3 and return 0. Scalar
 * fields go through Push and GetNumber, and the two array fields go through PushArray and
 * GetArrayObject. Some number fields are cast to int and others keep the number as read, so the
 * same script value can be stored differently from field to field.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCBuffSDesc: New and a getter and setter per field.
/// </summary>
public class CSCBuffSDescWrap
{
	/// <summary>
	/// Computed once when the class is first used; GetClassType pushes it unchanged.
	/// </summary>
	private static Type classType = typeof(CSCBuffSDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCBuffSDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Each entry pairs the key seen from Lua with its getter and setter. A field added to
		// CSCBuffSDesc stays invisible to scripts until it is listed here with its own pair.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("duration", new LuaCSFunction(get_duration), new LuaCSFunction(set_duration)),
			new LuaField("delay", new LuaCSFunction(get_delay), new LuaCSFunction(set_delay)),
			new LuaField("interval", new LuaCSFunction(get_interval), new LuaCSFunction(set_interval)),
			new LuaField("target_base", new LuaCSFunction(get_target_base), new LuaCSFunction(set_target_base)),
			new LuaField("target_filter", new LuaCSFunction(get_target_filter), new LuaCSFunction(set_target_filter)),
			new LuaField("range_type", new LuaCSFunction(get_range_type), new LuaCSFunction(set_range_type)),
			new LuaField("range_param1", new LuaCSFunction(get_range_param1), new LuaCSFunction(set_range_param1)),
			new LuaField("range_param2", new LuaCSFunction(get_range_param2), new LuaCSFunction(set_range_param2)),
			new LuaField("range_param3", new LuaCSFunction(get_range_param3), new LuaCSFunction(set_range_param3)),
			new LuaField("range_param4", new LuaCSFunction(get_range_param4), new LuaCSFunction(set_range_param4)),
			new LuaField("max_layer", new LuaCSFunction(get_max_layer), new LuaCSFunction(set_max_layer)),
			new LuaField("effects", new LuaCSFunction(get_effects), new LuaCSFunction(set_effects)),
			new LuaField("target_count", new LuaCSFunction(get_target_count), new LuaCSFunction(set_target_count)),
			new LuaField("armor_eff_mods", new LuaCSFunction(get_armor_eff_mods), new LuaCSFunction(set_armor_eff_mods)),
			new LuaField("damage_type", new LuaCSFunction(get_damage_type), new LuaCSFunction(set_damage_type)),
			new LuaField("dmg_range_type", new LuaCSFunction(get_dmg_range_type), new LuaCSFunction(set_dmg_range_type)),
			new LuaField("can_clear", new LuaCSFunction(get_can_clear), new LuaCSFunction(set_can_clear)),
			new LuaField("target_filter_and", new LuaCSFunction(get_target_filter_and), new LuaCSFunction(set_target_filter_and)),
			new LuaField("target_filter2", new LuaCSFunction(get_target_filter2), new LuaCSFunction(set_target_filter2)),
			new LuaField("is_dissipated", new LuaCSFunction(get_is_dissipated), new LuaCSFunction(set_is_dissipated)),
		};

		// Registered with System.Object as the base type, under the same name each callback passes
		// to GetNetObjectSelf.
		LuaScriptMgr.RegisterLib(L, "CSCBuffSDesc", typeof(CSCBuffSDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCBuffSDesc(IntPtr L)
	{
		// New accepts no arguments. With an empty stack it pushes a row built by the parameterless
		// constructor, so every field starts as that constructor leaves it.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCBuffSDesc());
			return 1;
		}

		// Any argument to New ends here, with a message naming the method.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffSDesc.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType, so scripts can get the row's .NET type without
		// building a row.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		// Changing id only changes this object. CSCGameDB keyed its table by the id read at load
		// and does not rekey it, and the parentBuffID copied into each effect at load keeps the
		// old value.
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_duration(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// duration is pushed as held, fraction included.
		LuaScriptMgr.Push(L, obj.duration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_duration(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// duration takes the number without an int cast, so a fraction survives, e.g. 1.5 stays
		// 1.5, whereas an int field such as id would store 1.
		obj.duration = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_delay(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.delay);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_delay(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// delay is stored uncast, like duration, so fractions survive.
		obj.delay = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_interval(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.interval);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_interval(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// interval is likewise stored uncast.
		obj.interval = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_base(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.target_base);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_base(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// target_base and the other int fields truncate toward zero in the cast, e.g. -2.5 stores
		// -2 and 2.5 stores 2.
		obj.target_base = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_filter(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.target_filter);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_filter(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// target_filter, target_filter_and and target_filter2 are three separate int fields with
		// their own setters; writing one leaves the other two unchanged.
		obj.target_filter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range_type(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.range_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range_type(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// range_type is cast to int, while the four range_param fields beside it are stored uncast
		// and keep their fractions.
		obj.range_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range_param1(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.range_param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range_param1(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// Same uncast read as duration; range_param2 to range_param4 below follow the same
		// pattern.
		obj.range_param1 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range_param2(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.range_param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range_param2(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		obj.range_param2 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range_param3(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.range_param3);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range_param3(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		obj.range_param3 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_range_param4(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.range_param4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_range_param4(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		obj.range_param4 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_max_layer(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.max_layer);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_max_layer(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// max_layer is cast to int, so 2.9 stores 2.
		obj.max_layer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_effects(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// effects holds CSCBuffEffectDesc items, so it goes through PushArray rather than Push.
		LuaScriptMgr.PushArray(L, obj.effects);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_effects(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// The whole array is replaced by the one read from slot 3. Rows loaded by CSCGameDB get
		// parentBuffID and parentIdx from SetParents, but this setter gives the new items no such
		// values.
		obj.effects = LuaScriptMgr.GetArrayObject<CSCBuffEffectDesc>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_count(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// target_count is pushed as a single number.
		LuaScriptMgr.Push(L, obj.target_count);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_count(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// target_count is cast to int, so 3.5 stores 3.
		obj.target_count = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_armor_eff_mods(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// armor_eff_mods is the second array field and goes through PushArray like effects.
		LuaScriptMgr.PushArray(L, obj.armor_eff_mods);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_armor_eff_mods(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// Replaces the whole array with CSArmorEffectMod items read from slot 3; no per-item step
		// follows.
		obj.armor_eff_mods = LuaScriptMgr.GetArrayObject<CSArmorEffectMod>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_damage_type(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.damage_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_damage_type(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// damage_type is cast to int; dmg_range_type below is a separate int field with its own
		// cast.
		obj.damage_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dmg_range_type(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.dmg_range_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dmg_range_type(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		obj.dmg_range_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_can_clear(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.can_clear);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_can_clear(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// can_clear is an int field read through GetNumber, so scripts set it with a number, and a
		// value such as 0.5 stores 0.
		obj.can_clear = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_filter_and(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.target_filter_and);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_filter_and(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// target_filter_and is cast to int on its own and does not touch target_filter.
		obj.target_filter_and = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_filter2(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.target_filter2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_filter2(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// target_filter2 is cast to int on its own and does not touch target_filter.
		obj.target_filter2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_dissipated(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		LuaScriptMgr.Push(L, obj.is_dissipated);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_dissipated(IntPtr L)
	{
		CSCBuffSDesc obj = (CSCBuffSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffSDesc");
		// is_dissipated is likewise an int field read through GetNumber and cast, so 1.7 stores 1.
		obj.is_dissipated = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
