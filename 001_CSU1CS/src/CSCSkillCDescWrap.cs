/*
 * Exposes the skill row type CSCSkillCDesc to Lua. Register publishes a library whose New builds
 * an empty row and whose fields map each Lua key to one of the static getters and setters below.
 * Every accessor finds the row in stack slot 1; getters push one value and return 1, and setters
 * take the new value from slot 3 and return 0. Numeric setters narrow the Lua number with a C#
 * cast, string setters use GetString, and the three array fields go through the PushArray and
 * GetArray helpers. All accessors are private, so Lua can reach them only through the delegates
 * that Register hands to RegisterLib.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCSkillCDesc: New and a getter and setter per field.
/// </summary>
public class CSCSkillCDescWrap
{
	/// <summary>
	/// Cached Type that GetClassType pushes. Nothing else in this class reads it.
	/// </summary>
	private static Type classType = typeof(CSCSkillCDesc);

	/// <summary>
	/// Builds two method entries and one field entry per exposed member, then passes them to
	/// RegisterLib with System.Object as the base type. The Lua key strings are the names scripts
	/// write. Renaming a key changes the script-side name, while the C# member the accessor touches
	/// stays the same.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCSkillCDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Each entry pairs a Lua key with its getter and setter. A row member that is not listed
		// here cannot be reached from Lua through this binding, and both delegates in an entry
		// must point at the same C# member, or reads and writes would go to different fields.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("skillClass", new LuaCSFunction(get_skillClass), new LuaCSFunction(set_skillClass)),
			new LuaField("atkAnim1", new LuaCSFunction(get_atkAnim1), new LuaCSFunction(set_atkAnim1)),
			new LuaField("atkEfx1", new LuaCSFunction(get_atkEfx1), new LuaCSFunction(set_atkEfx1)),
			new LuaField("bulletEfx", new LuaCSFunction(get_bulletEfx), new LuaCSFunction(set_bulletEfx)),
			new LuaField("hitEfx1", new LuaCSFunction(get_hitEfx1), new LuaCSFunction(set_hitEfx1)),
			new LuaField("hitDelay", new LuaCSFunction(get_hitDelay), new LuaCSFunction(set_hitDelay)),
			new LuaField("hit_efx1_anchor", new LuaCSFunction(get_hit_efx1_anchor), new LuaCSFunction(set_hit_efx1_anchor)),
			new LuaField("atk_efx1_duration", new LuaCSFunction(get_atk_efx1_duration), new LuaCSFunction(set_atk_efx1_duration)),
			new LuaField("hit_efx1_duration", new LuaCSFunction(get_hit_efx1_duration), new LuaCSFunction(set_hit_efx1_duration)),
			new LuaField("atk_efx1_follow_anchor", new LuaCSFunction(get_atk_efx1_follow_anchor), new LuaCSFunction(set_atk_efx1_follow_anchor)),
			new LuaField("atk_efx1_inherit_rot", new LuaCSFunction(get_atk_efx1_inherit_rot), new LuaCSFunction(set_atk_efx1_inherit_rot)),
			new LuaField("hit_efx1_follow_anchor", new LuaCSFunction(get_hit_efx1_follow_anchor), new LuaCSFunction(set_hit_efx1_follow_anchor)),
			new LuaField("hit_efx1_inherit_rot", new LuaCSFunction(get_hit_efx1_inherit_rot), new LuaCSFunction(set_hit_efx1_inherit_rot)),
			new LuaField("atk_efx1_lookat_target", new LuaCSFunction(get_atk_efx1_lookat_target), new LuaCSFunction(set_atk_efx1_lookat_target)),
			new LuaField("is_influence_by_effect_quality", new LuaCSFunction(get_is_influence_by_effect_quality), new LuaCSFunction(set_is_influence_by_effect_quality)),
			new LuaField("atk_sound", new LuaCSFunction(get_atk_sound), new LuaCSFunction(set_atk_sound)),
			new LuaField("ints", new LuaCSFunction(get_ints), new LuaCSFunction(set_ints)),
			new LuaField("floats", new LuaCSFunction(get_floats), new LuaCSFunction(set_floats)),
			new LuaField("strings", new LuaCSFunction(get_strings), new LuaCSFunction(set_strings)),
		};

		// The library name given here is the same string passed to GetNetObjectSelf in every
		// accessor below, so the two have to change together.
		LuaScriptMgr.RegisterLib(L, "CSCSkillCDesc", typeof(CSCSkillCDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Lua-side New. It accepts only a call with no arguments, pushes a freshly constructed
	/// CSCSkillCDesc, and returns 1 as its result count. Fields are filled in afterwards through
	/// the setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCSkillCDesc(IntPtr L)
	{
		// lua_gettop_32 reports how many values are on the stack, which on entry is the argument
		// count. New() sees 0 and builds a row; New(5) sees 1 and falls through to the error.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCSkillCDesc());
			return 1;
		}

		// Any nonzero argument count raises a Lua error with this message instead of creating an
		// object.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillCDesc.New");
		return 0;
	}

	/// <summary>
	/// Returns one result: the Type held in classType, which gives scripts the CLR type behind this
	/// library.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Pattern shared by every get_ method. Slot 1 is the row the field was read on,
	/// GetNetObjectSelf turns it back into the C# object, the field value is pushed, and 1 tells
	/// Lua one result is on the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		// Every set_ method starts the same way, fetching the row from slot 1 before reading the
		// value.
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// Setters leave nothing for Lua, so they report 0 results.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_skillClass(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.skillClass);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_skillClass(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// The (int) cast truncates toward zero, so a script writing 2.9 stores 2 and -2.9 stores
		// -2, with no error for the lost fraction.
		obj.skillClass = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atkAnim1(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// A string field is pushed as is through the same Push call used for numbers.
		LuaScriptMgr.Push(L, obj.atkAnim1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atkAnim1(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// GetString reads slot 3 as a string. All six string fields of this row, including
		// atkEfx1, bulletEfx, hitEfx1, hit_efx1_anchor and atk_sound, are written this way.
		obj.atkAnim1 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atkEfx1(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.atkEfx1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atkEfx1(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		obj.atkEfx1 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_bulletEfx(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.bulletEfx);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_bulletEfx(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		obj.bulletEfx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hitEfx1(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.hitEfx1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hitEfx1(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		obj.hitEfx1 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hitDelay(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// hitDelay comes back as the float stored by set_hitDelay, not as the number the script
		// wrote.
		LuaScriptMgr.Push(L, obj.hitDelay);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hitDelay(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// hitDelay is a float, so the Lua number is narrowed with (float). Writing 0.1 stores the
		// nearest float, and reading it back gives about 0.10000000149 rather than 0.1.
		obj.hitDelay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_efx1_anchor(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.hit_efx1_anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_efx1_anchor(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		obj.hit_efx1_anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atk_efx1_duration(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// The stored float is pushed back to Lua unchanged.
		LuaScriptMgr.Push(L, obj.atk_efx1_duration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atk_efx1_duration(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// Same float narrowing as hitDelay. Whole numbers above 16777216 can lose their last
		// digit; for example, 16777217 stores as 16777216.
		obj.atk_efx1_duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_efx1_duration(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.hit_efx1_duration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_efx1_duration(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// Also narrowed to float, with the same precision limits as atk_efx1_duration.
		obj.hit_efx1_duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atk_efx1_follow_anchor(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.atk_efx1_follow_anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atk_efx1_follow_anchor(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// Stored as an int through the truncating cast, so 1.0 and 1.9 both store 1 and 0.5 stores
		// 0.
		obj.atk_efx1_follow_anchor = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atk_efx1_inherit_rot(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.atk_efx1_inherit_rot);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atk_efx1_inherit_rot(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// Same int cast as atk_efx1_follow_anchor.
		obj.atk_efx1_inherit_rot = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_efx1_follow_anchor(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.hit_efx1_follow_anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_efx1_follow_anchor(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		obj.hit_efx1_follow_anchor = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_efx1_inherit_rot(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.hit_efx1_inherit_rot);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_efx1_inherit_rot(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// hit_efx1_inherit_rot mirrors atk_efx1_inherit_rot, with the same truncation.
		obj.hit_efx1_inherit_rot = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atk_efx1_lookat_target(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.atk_efx1_lookat_target);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atk_efx1_lookat_target(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// atk_efx1_lookat_target is kept as an int, so any value from 1 up to, but not including,
		// 2 stores 1.
		obj.atk_efx1_lookat_target = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_influence_by_effect_quality(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.is_influence_by_effect_quality);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_influence_by_effect_quality(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// The field is an int, not a bool. Scripts write and read a number here, and the fraction
		// is dropped as with the other int fields.
		obj.is_influence_by_effect_quality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atk_sound(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		LuaScriptMgr.Push(L, obj.atk_sound);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atk_sound(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// atk_sound is set like the other string fields, from slot 3 via GetString.
		obj.atk_sound = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ints(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// Arrays go out through PushArray rather than Push, so a script gets the whole ints array
		// as a single result.
		LuaScriptMgr.PushArray(L, obj.ints);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ints(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// GetArrayNumber<int> turns the value in slot 3 into an int array, which replaces the
		// field's previous array as a whole.
		obj.ints = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_floats(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// floats is pushed through PushArray like ints.
		LuaScriptMgr.PushArray(L, obj.floats);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_floats(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// Same as set_ints, but with float elements.
		obj.floats = LuaScriptMgr.GetArrayNumber<float>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_strings(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// strings also travels as one array value.
		LuaScriptMgr.PushArray(L, obj.strings);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_strings(IntPtr L)
	{
		CSCSkillCDesc obj = (CSCSkillCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCDesc");
		// String arrays use GetArrayString instead of the generic number helper, and the result
		// replaces the strings field entirely.
		obj.strings = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}
}
