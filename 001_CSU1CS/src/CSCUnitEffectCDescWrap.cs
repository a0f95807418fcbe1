/*
 * Exposes CSCUnitEffectCDesc objects to Lua scripts by handing LuaScriptMgr.RegisterLib a global
 * name, the C# type, two callable methods and twenty-three named fields, each paired with a static
 * getter and setter. When a script reads a field, the matching getter takes the object from stack
 * slot 1 and pushes one value. When a script writes a field, the setter takes the object from slot
 * 1 and the new value from slot 3, converts it to the field's C# type and pushes nothing. New
 * builds an empty instance only when called with no arguments. Apart from the cached Type, no
 * state is kept between calls; each callback works only on the stack it is given.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCUnitEffectCDesc: New and a getter and setter per field.
/// </summary>
public class CSCUnitEffectCDescWrap
{
	/// <summary>
	/// Cached once per AppDomain so that GetClassType can push the same Type object on every call
	/// without another typeof lookup.
	/// </summary>
	private static Type classType = typeof(CSCUnitEffectCDesc);

	/// <summary>
	/// Builds the method and field tables and passes them to RegisterLib in one call. Every name
	/// string is what Lua code must use, and it must match the getter and setter wired beside it. A
	/// Lua name paired with the wrong callbacks compiles fine but reads or writes a different
	/// field.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The two entries Lua can call on the class table itself. New creates instances and
		// GetClassType returns the reflected C# type.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCUnitEffectCDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// One entry per exposed field, each holding a Lua key, a read callback and a write
		// callback. Only fields listed here are visible to Lua, so a field added to
		// CSCUnitEffectCDesc stays hidden until an entry and its two callbacks are added.
		// Referencing a callback that does not exist stops the build.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("name", new LuaCSFunction(get_name), new LuaCSFunction(set_name)),
			new LuaField("uefxclass", new LuaCSFunction(get_uefxclass), new LuaCSFunction(set_uefxclass)),
			new LuaField("uefx_delay", new LuaCSFunction(get_uefx_delay), new LuaCSFunction(set_uefx_delay)),
			new LuaField("uefx_duration", new LuaCSFunction(get_uefx_duration), new LuaCSFunction(set_uefx_duration)),
			new LuaField("efx1", new LuaCSFunction(get_efx1), new LuaCSFunction(set_efx1)),
			new LuaField("efx1_anchor", new LuaCSFunction(get_efx1_anchor), new LuaCSFunction(set_efx1_anchor)),
			new LuaField("efx1_follow_anchor", new LuaCSFunction(get_efx1_follow_anchor), new LuaCSFunction(set_efx1_follow_anchor)),
			new LuaField("death_reason", new LuaCSFunction(get_death_reason), new LuaCSFunction(set_death_reason)),
			new LuaField("anim_name", new LuaCSFunction(get_anim_name), new LuaCSFunction(set_anim_name)),
			new LuaField("efx1_inherit_rot", new LuaCSFunction(get_efx1_inherit_rot), new LuaCSFunction(set_efx1_inherit_rot)),
			new LuaField("efx2", new LuaCSFunction(get_efx2), new LuaCSFunction(set_efx2)),
			new LuaField("efx2_anchor", new LuaCSFunction(get_efx2_anchor), new LuaCSFunction(set_efx2_anchor)),
			new LuaField("efx2_follow_anchor", new LuaCSFunction(get_efx2_follow_anchor), new LuaCSFunction(set_efx2_follow_anchor)),
			new LuaField("efx2_inherit_rot", new LuaCSFunction(get_efx2_inherit_rot), new LuaCSFunction(set_efx2_inherit_rot)),
			new LuaField("efx1_duration", new LuaCSFunction(get_efx1_duration), new LuaCSFunction(set_efx1_duration)),
			new LuaField("efx2_duration", new LuaCSFunction(get_efx2_duration), new LuaCSFunction(set_efx2_duration)),
			new LuaField("efx3", new LuaCSFunction(get_efx3), new LuaCSFunction(set_efx3)),
			new LuaField("efx3_anchor", new LuaCSFunction(get_efx3_anchor), new LuaCSFunction(set_efx3_anchor)),
			new LuaField("efx1_attach_value", new LuaCSFunction(get_efx1_attach_value), new LuaCSFunction(set_efx1_attach_value)),
			new LuaField("efx2_attach_value", new LuaCSFunction(get_efx2_attach_value), new LuaCSFunction(set_efx2_attach_value)),
			new LuaField("efx3_attach_value", new LuaCSFunction(get_efx3_attach_value), new LuaCSFunction(set_efx3_attach_value)),
			new LuaField("is_influence_by_effect_quality", new LuaCSFunction(get_is_influence_by_effect_quality), new LuaCSFunction(set_is_influence_by_effect_quality)),
		};

		// Registers under the global name CSCUnitEffectCDesc with System.Object as the base type.
		// The name string and the name passed to GetNetObjectSelf in every callback are the same
		// literal and should be kept in step if either changes.
		LuaScriptMgr.RegisterLib(L, "CSCUnitEffectCDesc", typeof(CSCUnitEffectCDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Constructor for Lua. Each LuaCSFunction returns how many values it left on the stack for the
	/// caller, so 1 here means the new object is the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCUnitEffectCDesc(IntPtr L)
	{
		// lua_gettop gives the number of arguments. CSCUnitEffectCDesc.New() passes 0 and
		// succeeds. CSCUnitEffectCDesc:New() passes the class table as an implicit first argument,
		// giving 1, and so falls through to the error.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			// The new instance has whatever defaults the CSCUnitEffectCDesc parameterless
			// constructor gives. Nothing is copied in from Lua.
			LuaScriptMgr.PushObject(L, new CSCUnitEffectCDesc());
			return 1;
		}

		// luaL_error raises a Lua error in the calling script with this message. The 0 returned
		// below only satisfies the C# signature.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitEffectCDesc.New");
		return 0;
	}

	/// <summary>
	/// Takes no arguments from the stack and always returns the one cached Type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every get_ method below. Slot 1 holds the object the field is read
	/// from, its value is pushed, and 1 reports one result. The type name passed to
	/// GetNetObjectSelf is the one used for this class in Register.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// Setter pattern shared by every set_ method below. The object in slot 1 is modified in place,
	/// and no value is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// Zero results, so an assignment in Lua yields nothing from this call.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_name(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_name(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		// String fields take slot 3 through GetString and assign the result directly, with no
		// trimming or length check in this binding.
		obj.name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_uefxclass(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.uefxclass);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_uefxclass(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.uefxclass = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_uefx_delay(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.uefx_delay);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_uefx_delay(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		// Lua numbers are converted to float here, so a value read back can differ slightly from
		// the one written. For example, 0.1 is stored as the nearest float and comes back as about
		// 0.10000000149.
		obj.uefx_delay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_uefx_duration(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.uefx_duration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_uefx_duration(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		// Same float narrowing as uefx_delay. There is no range check, so negative durations are
		// stored as given.
		obj.uefx_duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx1(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx1(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx1 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx1_anchor(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx1_anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx1_anchor(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx1_anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx1_follow_anchor(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx1_follow_anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx1_follow_anchor(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		// The (int) cast truncates toward zero, so writing 2.7 stores 2 and writing -2.7 stores
		// -2. Lua code that computes this value should round it first if rounding is wanted.
		obj.efx1_follow_anchor = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_death_reason(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.death_reason);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_death_reason(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		// Truncated to int like the other integer fields. No check against the
		// CSCUnitEffectDeathReason constants happens here, so any integer is accepted.
		obj.death_reason = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_anim_name(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.anim_name);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_anim_name(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.anim_name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx1_inherit_rot(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx1_inherit_rot);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx1_inherit_rot(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		// Integer field set through the same truncating cast. A fractional value written from Lua
		// loses its fraction without any error.
		obj.efx1_inherit_rot = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx2(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx2(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx2 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx2_anchor(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx2_anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx2_anchor(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx2_anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx2_follow_anchor(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx2_follow_anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx2_follow_anchor(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx2_follow_anchor = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx2_inherit_rot(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx2_inherit_rot);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx2_inherit_rot(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx2_inherit_rot = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx1_duration(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx1_duration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx1_duration(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		// Float narrowing as for uefx_delay. efx1_duration and efx2_duration are independent
		// fields, and setting one leaves the other unchanged.
		obj.efx1_duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx2_duration(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx2_duration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx2_duration(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx2_duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx3(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx3);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx3(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx3 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx3_anchor(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx3_anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx3_anchor(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx3_anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx1_attach_value(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx1_attach_value);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx1_attach_value(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		// The attach values are string fields, unlike the numeric anchor flags, so they go through
		// GetString rather than GetNumber.
		obj.efx1_attach_value = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx2_attach_value(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx2_attach_value);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx2_attach_value(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx2_attach_value = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx3_attach_value(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.efx3_attach_value);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx3_attach_value(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		obj.efx3_attach_value = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_influence_by_effect_quality(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		LuaScriptMgr.Push(L, obj.is_influence_by_effect_quality);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_influence_by_effect_quality(IntPtr L)
	{
		CSCUnitEffectCDesc obj = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitEffectCDesc");
		// Integer field written through the truncating cast, so 0.5 becomes 0 and 1.9 becomes 1.
		obj.is_influence_by_effect_quality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
