/// <summary>
/// Exposes CSCUnitAttrDesc to Lua by registering a library named CSCUnitAttrDesc with a
/// constructor, a type accessor and 47 readable and writable fields, each field backed by a get_
/// and set_ callback pair. Register must run against a Lua state before scripts can use the type;
/// it hands the callback arrays to LuaScriptMgr.RegisterLib, which binds them to the names given.
/// Every callback follows the Lua C function convention: it takes the state pointer, reads its
/// inputs from the Lua stack and returns how many results it pushed. Getters and setters both fetch
/// the target object from stack slot 1 and raise a Lua error naming the field when no
/// CSCUnitAttrDesc is there. Getters push one value and return 1, while setters read the new value
/// from slot 3, truncate it to int for the integer fields, and return 0.
/// </summary>
public class CSCUnitAttrDescWrap
{
	/// <summary>
	/// Builds the two binding tables and registers them against the given Lua state; nothing from
	/// this class is reachable from Lua until this runs for that state.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Static functions placed on the library table: the string is the name Lua code calls, the
		// delegate is the C# callback that runs. New constructs an instance and GetClassType hands
		// back the System.Type.
		LuaMethod[] funcs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCUnitAttrDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua-visible field name with its getter and setter below. The string
		// is matched by Lua code while the callbacks touch the C# member directly, so renaming a
		// member of CSCUnitAttrDesc means changing this string, the getter and the setter
		// together, or Lua keeps using the old name.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("cost", get_cost, set_cost),
			new LuaField("build_cd", get_build_cd, set_build_cd),
			new LuaField("hp", get_hp, set_hp),
			new LuaField("mp", get_mp, set_mp),
			new LuaField("mp_max", get_mp_max, set_mp_max),
			new LuaField("shield", get_shield, set_shield),
			new LuaField("atk", get_atk, set_atk),
			new LuaField("def", get_def, set_def),
			new LuaField("sd_phy_def", get_sd_phy_def, set_sd_phy_def),
			new LuaField("sd_magic_def", get_sd_magic_def, set_sd_magic_def),
			new LuaField("mspd", get_mspd, set_mspd),
			new LuaField("bspd", get_bspd, set_bspd),
			new LuaField("acc", get_acc, set_acc),
			new LuaField("hp_recover", get_hp_recover, set_hp_recover),
			new LuaField("mp_recover", get_mp_recover, set_mp_recover),
			new LuaField("sd_recover", get_sd_recover, set_sd_recover),
			new LuaField("matk", get_matk, set_matk),
			new LuaField("mdef", get_mdef, set_mdef),
			new LuaField("sd_mdef", get_sd_mdef, set_sd_mdef),
			new LuaField("vision_range", get_vision_range, set_vision_range),
			new LuaField("sd_recover_cd", get_sd_recover_cd, set_sd_recover_cd),
			new LuaField("sd_damage_max", get_sd_damage_max, set_sd_damage_max),
			new LuaField("reach_target_wander", get_reach_target_wander, set_reach_target_wander),
			new LuaField("follow_front_inc_building", get_follow_front_inc_building, set_follow_front_inc_building),
			new LuaField("fow_radius", get_fow_radius, set_fow_radius),
			new LuaField("tech_cost", get_tech_cost, set_tech_cost),
			new LuaField("exit_battle_hp_recover_add", get_exit_battle_hp_recover_add, set_exit_battle_hp_recover_add),
			new LuaField("rune_effectable", get_rune_effectable, set_rune_effectable),
			new LuaField("target_type_tendency", get_target_type_tendency, set_target_type_tendency),
			new LuaField("target_team_tendency", get_target_team_tendency, set_target_team_tendency),
			new LuaField("out_range_threat_dec", get_out_range_threat_dec, set_out_range_threat_dec),
			new LuaField("be_select_max", get_be_select_max, set_be_select_max),
			new LuaField("massacre_tendency", get_massacre_tendency, set_massacre_tendency),
			new LuaField("effective_tendency", get_effective_tendency, set_effective_tendency),
			new LuaField("drone_sd_limit", get_drone_sd_limit, set_drone_sd_limit),
			new LuaField("reject_select_same_target", get_reject_select_same_target, set_reject_select_same_target),
			new LuaField("reject_select_same_target_radius", get_reject_select_same_target_radius, set_reject_select_same_target_radius),
			new LuaField("equal_population_num", get_equal_population_num, set_equal_population_num),
			new LuaField("target_type_hatred", get_target_type_hatred, set_target_type_hatred),
			new LuaField("target_type_hatred_ratio", get_target_type_hatred_ratio, set_target_type_hatred_ratio),
			new LuaField("ggg_race1", get_ggg_race1, set_ggg_race1),
			new LuaField("ggg_race2", get_ggg_race2, set_ggg_race2),
			new LuaField("ggg_career", get_ggg_career, set_ggg_career),
			new LuaField("ggg_unit_type", get_ggg_unit_type, set_ggg_unit_type),
			new LuaField("ggg_max", get_ggg_max, set_ggg_max),
			new LuaField("jump_search_round", get_jump_search_round, set_jump_search_round),
		};

		// Registration comes last, once both arrays are complete, so RegisterLib receives every
		// method and field in one call; the string argument is the global name scripts use, and
		// typeof(System.Object) is passed as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCUnitAttrDesc", typeof(CSCUnitAttrDesc), funcs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Backs CSCUnitAttrDesc.New. Accepts only a call with no arguments and yields exactly one
	/// result, the freshly created object; any argument makes it raise a Lua error instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCSCUnitAttrDesc(System.IntPtr L)
	{
		// lua_gettop reports how many values sit on this call's stack, which is the argument
		// count. A dot call CSCUnitAttrDesc.New() gives 0, while a colon call
		// CSCUnitAttrDesc:New() passes the library table itself as an argument, gives 1 and lands
		// in the error branch.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			// Uses the parameterless constructor, so every field starts with whatever that
			// constructor leaves; scripts then fill values in through the registered setters.
			CSCUnitAttrDesc obj = new CSCUnitAttrDesc();
			// Pushing the object onto the Lua stack is what makes it the call's return value; the
			// return count below tells Lua to take one value from the stack top.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// In the Lua C API luaL_error raises an error and does not return normally; the return
			// statement only satisfies the C# signature. Every non-zero argument count, including
			// a single extra nil, ends here.
			return LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitAttrDesc.New");
		}
	}

	/// <summary>
	/// The Type that GetClassType hands to Lua; static and initialized once with the class, so
	/// every call pushes this same reference.
	/// </summary>
	static System.Type classType = typeof(CSCUnitAttrDesc);
	/// <summary>
	/// Backs CSCUnitAttrDesc.GetClassType. It never inspects its arguments, so a dot call and a
	/// colon call both succeed, and it returns 1 for the single Type it pushes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for id, run when Lua reads obj.id. Slot 1 holds the value being indexed; if it does
	/// not resolve to a CSCUnitAttrDesc the callback raises a Lua error, otherwise it pushes the
	/// field and reports one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		// GetLuaObject turns stack slot 1 into its C# object; the cast that follows gives the
		// typed reference, and a null result sends control into the error branch rather than
		// dereferencing it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			// lua_type tells the two failure cases apart. A table at slot 1, such as the
			// CSCUnitAttrDesc library table when a script writes CSCUnitAttrDesc.id, gets the
			// unknown-member message; every other type, not only nil, gets the nil-index message,
			// so reading id from a number also reports a nil value.
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Push is chosen by the C# type of obj.id at compile time, so changing that member's type
		// changes which overload runs here without any edit to this line.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// Getter for cost. Follows the same check-then-push flow as get_id; the field name is repeated
	/// in both error strings so a failing script reports which member it was reading.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_cost(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name cost");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index cost on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cost);
		return 1;
	}

	/// <summary>
	/// Getter for build_cd. Its setter stores through an int cast, so after any Lua write the value
	/// read back is whole: assigning 4.8 and reading again gives 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_build_cd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name build_cd");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index build_cd on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.build_cd);
		return 1;
	}

	/// <summary>
	/// Getter for hp. The matching setter assigns the Lua number without an int cast, so a fraction
	/// written from Lua, such as 120.5, reads back unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_hp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name hp");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index hp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hp);
		return 1;
	}

	/// <summary>
	/// Getter for mp. A null object at slot 1 is reported before the field is touched, so a script
	/// calling this on a missing value gets a Lua error rather than a C# exception.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name mp");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mp);
		return 1;
	}

	/// <summary>
	/// Getter for mp_max. The value is stored independently of mp; nothing in this wrapper compares
	/// the two or clamps one against the other on read or write.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mp_max(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name mp_max");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mp_max on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mp_max);
		return 1;
	}

	/// <summary>
	/// Getter for shield; pushes the field as stored, with no rounding here, and its setter keeps
	/// fractions since it assigns without an int cast.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_shield(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name shield");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index shield on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.shield);
		return 1;
	}

	/// <summary>
	/// Getter for atk. Returns 1 on success so the Lua expression obj.atk evaluates to exactly the
	/// pushed value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_atk(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name atk");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index atk on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.atk);
		return 1;
	}

	/// <summary>
	/// Getter for def. Like every getter here it only reads stack slot 1; the field name a script
	/// used is never checked, because each name is bound to its own callback at registration.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_def(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name def");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index def on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.def);
		return 1;
	}

	/// <summary>
	/// Getter for sd_phy_def. When slot 1 holds a table rather than a wrapped object, the message
	/// says the member name is unknown.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sd_phy_def(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_phy_def");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_phy_def on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sd_phy_def);
		return 1;
	}

	/// <summary>
	/// Getter for sd_magic_def; shares the guard and push sequence of the other getters, differing
	/// only in the member and the names in its messages.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sd_magic_def(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_magic_def");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_magic_def on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sd_magic_def);
		return 1;
	}

	/// <summary>
	/// Getter for mspd. Its setter stores without truncation, so a value like 3.25 written from Lua
	/// comes back as 3.25.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mspd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name mspd");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mspd on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mspd);
		return 1;
	}

	/// <summary>
	/// Getter for bspd. A non-table, non-object value at slot 1, such as a string, falls into the
	/// nil-index branch even though it is not nil.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_bspd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name bspd");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index bspd on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bspd);
		return 1;
	}

	/// <summary>
	/// Getter for acc; reads the live field each time, so a value set through set_acc is visible on
	/// the very next read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_acc(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name acc");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index acc on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.acc);
		return 1;
	}

	/// <summary>
	/// Getter for hp_recover. Stored without an int cast, so fractional amounts set from Lua are
	/// kept exactly as written.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_hp_recover(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name hp_recover");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index hp_recover on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hp_recover);
		return 1;
	}

	/// <summary>
	/// Getter for mp_recover; same object check as the others, then a single push and a result
	/// count of 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mp_recover(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name mp_recover");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mp_recover on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mp_recover);
		return 1;
	}

	/// <summary>
	/// Getter for sd_recover. The error message is raised before any push, so nothing partial is
	/// left on the stack for the caller when lookup fails.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sd_recover(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_recover");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_recover on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sd_recover);
		return 1;
	}

	/// <summary>
	/// Getter for matk. Its setter assigns the Lua number directly, so no truncation occurs between
	/// a write and this read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_matk(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name matk");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index matk on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.matk);
		return 1;
	}

	/// <summary>
	/// Getter for mdef; kept separate from def, and the two are read and written by distinct
	/// callbacks with no link between them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mdef(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name mdef");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mdef on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mdef);
		return 1;
	}

	/// <summary>
	/// Getter for sd_mdef. Same guard as every getter: a missing object yields a Lua error and a
	/// present one yields one pushed value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sd_mdef(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_mdef");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_mdef on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sd_mdef);
		return 1;
	}

	/// <summary>
	/// Getter for vision_range. Written without an int cast, so a value such as 7.5 set from Lua
	/// reads back as 7.5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_vision_range(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name vision_range");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index vision_range on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.vision_range);
		return 1;
	}

	/// <summary>
	/// Getter for sd_recover_cd; its setter also stores without truncation, unlike build_cd, whose
	/// setter casts to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sd_recover_cd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_recover_cd");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_recover_cd on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sd_recover_cd);
		return 1;
	}

	/// <summary>
	/// Getter for sd_damage_max. This wrapper applies no cap of its own; the value pushed is
	/// whatever was last stored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sd_damage_max(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_damage_max");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_damage_max on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sd_damage_max);
		return 1;
	}

	/// <summary>
	/// Getter for reach_target_wander. Its setter truncates to int, so writing 2.9 and reading back
	/// gives 2, and writing -2.9 gives -2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_reach_target_wander(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name reach_target_wander");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index reach_target_wander on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.reach_target_wander);
		return 1;
	}

	/// <summary>
	/// Getter for follow_front_inc_building; after a Lua write the value is whole because the
	/// setter casts to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_follow_front_inc_building(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name follow_front_inc_building");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index follow_front_inc_building on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.follow_front_inc_building);
		return 1;
	}

	/// <summary>
	/// Getter for fow_radius. Stored without an int cast, so unlike the int-cast fields around it a
	/// fractional radius survives a round trip through Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fow_radius(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name fow_radius");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index fow_radius on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fow_radius);
		return 1;
	}

	/// <summary>
	/// Getter for tech_cost. Writes from Lua are truncated toward zero, so 99.99 is read back as
	/// 99.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_tech_cost(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name tech_cost");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index tech_cost on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.tech_cost);
		return 1;
	}

	/// <summary>
	/// Getter for exit_battle_hp_recover_add; its setter casts to int, so this field holds whole
	/// values after any Lua write, unlike hp_recover.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_exit_battle_hp_recover_add(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name exit_battle_hp_recover_add");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index exit_battle_hp_recover_add on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.exit_battle_hp_recover_add);
		return 1;
	}

	/// <summary>
	/// Getter for rune_effectable. The setter truncates rather than rounds, so writing 0.9 makes
	/// this read back 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rune_effectable(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name rune_effectable");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index rune_effectable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rune_effectable);
		return 1;
	}

	/// <summary>
	/// Getter for target_type_tendency; whole values only after a Lua write, since its setter
	/// applies the same int cast as id.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_target_type_tendency(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name target_type_tendency");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index target_type_tendency on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_type_tendency);
		return 1;
	}

	/// <summary>
	/// Getter for target_team_tendency. Object lookup and error reporting match the other getters;
	/// only the member and message text differ.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_target_team_tendency(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name target_team_tendency");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index target_team_tendency on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_team_tendency);
		return 1;
	}

	/// <summary>
	/// Getter for out_range_threat_dec. The setter casts to int, so a write of 1.5 comes back as 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_out_range_threat_dec(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name out_range_threat_dec");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index out_range_threat_dec on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.out_range_threat_dec);
		return 1;
	}

	/// <summary>
	/// Getter for be_select_max; pushes the stored whole number, which the setter produced by
	/// truncating the Lua value toward zero.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_be_select_max(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name be_select_max");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index be_select_max on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.be_select_max);
		return 1;
	}

	/// <summary>
	/// Getter for massacre_tendency. A missing object at slot 1 raises a Lua error; a present one
	/// pushes the field and returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_massacre_tendency(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name massacre_tendency");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index massacre_tendency on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.massacre_tendency);
		return 1;
	}

	/// <summary>
	/// Getter for effective_tendency; its setter truncates, so negative fractions move toward zero,
	/// for example -0.5 reads back as 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_effective_tendency(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name effective_tendency");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index effective_tendency on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effective_tendency);
		return 1;
	}

	/// <summary>
	/// Getter for drone_sd_limit. Stored through an int cast, unlike the shield-related fields
	/// written without one, so reading after a write of 10.7 gives 10.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_drone_sd_limit(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name drone_sd_limit");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index drone_sd_limit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.drone_sd_limit);
		return 1;
	}

	/// <summary>
	/// Getter for reject_select_same_target; whole values after any Lua write because its setter
	/// casts to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_reject_select_same_target(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name reject_select_same_target");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index reject_select_same_target on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.reject_select_same_target);
		return 1;
	}

	/// <summary>
	/// Getter for reject_select_same_target_radius. Unlike reject_select_same_target, its setter
	/// keeps fractions, so 2.5 reads back as 2.5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_reject_select_same_target_radius(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name reject_select_same_target_radius");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index reject_select_same_target_radius on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.reject_select_same_target_radius);
		return 1;
	}

	/// <summary>
	/// Getter for equal_population_num; the setter truncates, so 3.99 written from Lua reads back
	/// as 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_equal_population_num(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name equal_population_num");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index equal_population_num on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.equal_population_num);
		return 1;
	}

	/// <summary>
	/// Getter for target_type_hatred. Same lookup guard as every getter, then one push of the
	/// stored value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_target_type_hatred(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name target_type_hatred");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index target_type_hatred on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_type_hatred);
		return 1;
	}

	/// <summary>
	/// Getter for target_type_hatred_ratio. Its setter casts to int, so any value between 0 and 1
	/// written from Lua, such as 0.5, is stored and read back as 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_target_type_hatred_ratio(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name target_type_hatred_ratio");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index target_type_hatred_ratio on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_type_hatred_ratio);
		return 1;
	}

	/// <summary>
	/// Getter for ggg_race1; stored through an int cast, so reads after a Lua write are always
	/// whole numbers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ggg_race1(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name ggg_race1");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index ggg_race1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ggg_race1);
		return 1;
	}

	/// <summary>
	/// Getter for ggg_race2. Independent of ggg_race1; each has its own getter and setter pair and
	/// nothing here relates them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ggg_race2(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name ggg_race2");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index ggg_race2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ggg_race2);
		return 1;
	}

	/// <summary>
	/// Getter for ggg_career. The object at slot 1 is checked first, and the error text names
	/// ggg_career when the check fails.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ggg_career(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name ggg_career");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index ggg_career on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ggg_career);
		return 1;
	}

	/// <summary>
	/// Getter for ggg_unit_type; after a Lua write it holds the truncated integer, for example 4.2
	/// becomes 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ggg_unit_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name ggg_unit_type");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index ggg_unit_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ggg_unit_type);
		return 1;
	}

	/// <summary>
	/// Getter for ggg_max. This wrapper enforces no ordering between ggg_max and the other ggg_
	/// fields; it pushes the stored value as is.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ggg_max(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name ggg_max");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index ggg_max on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ggg_max);
		return 1;
	}

	/// <summary>
	/// Getter for jump_search_round, the last field in the registration list. Follows the same
	/// pattern, so adding another field means adding a getter like this one plus its setter and a
	/// LuaField entry.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_jump_search_round(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name jump_search_round");
			}
			else
			{
				// Any non-table value at slot 1 reaches this branch, which is why the message
				// describes a nil index even for non-nil inputs.
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index jump_search_round on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.jump_search_round);
		return 1;
	}

	/// <summary>
	/// Setter for id, run when Lua assigns obj.id = v. The target object is checked before slot 3
	/// is read, so a failed lookup raises an error and writes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Slot 3 holds the assigned value, after the object in slot 1 and the field name in slot
		// 2. The int cast truncates toward zero, so 7.9 stores 7 and -7.9 stores -7; a number
		// outside the int range has no defined result in C#'s default unchecked conversion.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// An assignment produces no Lua results, so the setter reports 0.
		return 0;
	}

	/// <summary>
	/// Setter for cost. Truncates the Lua number to int before storing, so 150.6 is stored as 150.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_cost(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name cost");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index cost on a nil value");
			}
		}

		obj.cost = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for build_cd. Validates the object first, then truncates slot 3 to int; a write of
	/// 2.5 stores 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_build_cd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name build_cd");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index build_cd on a nil value");
			}
		}

		obj.build_cd = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for hp. Assigns the Lua number with no int cast, so fractional values are stored as
	/// given, for example 88.25 stays 88.25.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_hp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name hp");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index hp on a nil value");
			}
		}

		// No cast on this line, in contrast with id or cost; changing hp to an integer type would
		// need one added here, or the assignment would stop compiling.
		obj.hp = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for mp. Stores slot 3 directly; it does not consult mp_max, so values above it are
	/// stored as given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name mp");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mp on a nil value");
			}
		}

		obj.mp = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for mp_max; stores the Lua number without truncation and leaves mp as it was.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mp_max(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name mp_max");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mp_max on a nil value");
			}
		}

		obj.mp_max = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for shield. Fractions are kept since no int cast is applied to the value read from
	/// slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_shield(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name shield");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index shield on a nil value");
			}
		}

		obj.shield = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for atk. The object check comes first so a script writing to a nil value gets a Lua
	/// error naming atk instead of a C# null dereference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_atk(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name atk");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index atk on a nil value");
			}
		}

		obj.atk = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for def; the Lua number is stored as is, with no rounding or bounds applied by this
	/// wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_def(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name def");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index def on a nil value");
			}
		}

		obj.def = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for sd_phy_def. Writes slot 3 directly into the field and returns 0 results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sd_phy_def(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_phy_def");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_phy_def on a nil value");
			}
		}

		obj.sd_phy_def = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for sd_magic_def; same guard as the other setters, then a direct store of the Lua
	/// number with its fraction intact.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sd_magic_def(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_magic_def");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_magic_def on a nil value");
			}
		}

		obj.sd_magic_def = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for mspd. No int cast, so 1.75 is stored as 1.75; a negative number is stored
	/// unchanged because nothing here checks the range.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mspd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name mspd");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mspd on a nil value");
			}
		}

		obj.mspd = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for bspd; stores whatever number slot 3 holds, without truncation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_bspd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name bspd");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index bspd on a nil value");
			}
		}

		obj.bspd = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for acc. The failure messages match get_acc, so a script sees the same text whether
	/// it read or wrote the field on a missing object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_acc(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name acc");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index acc on a nil value");
			}
		}

		obj.acc = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for hp_recover; keeps fractional values, unlike exit_battle_hp_recover_add, whose
	/// setter truncates to int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_hp_recover(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name hp_recover");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index hp_recover on a nil value");
			}
		}

		obj.hp_recover = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for mp_recover. Stores the Lua number directly into the field and pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mp_recover(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name mp_recover");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mp_recover on a nil value");
			}
		}

		obj.mp_recover = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for sd_recover; no int cast, so a value such as 0.5 is kept rather than becoming 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sd_recover(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_recover");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_recover on a nil value");
			}
		}

		obj.sd_recover = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for matk. The object at slot 1 must resolve to a CSCUnitAttrDesc, otherwise a Lua
	/// error is raised and the field is untouched.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_matk(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name matk");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index matk on a nil value");
			}
		}

		obj.matk = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for mdef; stores the Lua number as given, independent of def.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mdef(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name mdef");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index mdef on a nil value");
			}
		}

		obj.mdef = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for sd_mdef. Same sequence as the other floating setters: guard, direct assignment
	/// from slot 3, zero results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sd_mdef(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_mdef");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_mdef on a nil value");
			}
		}

		obj.sd_mdef = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for vision_range; a fractional range such as 6.5 is stored without truncation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_vision_range(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name vision_range");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index vision_range on a nil value");
			}
		}

		obj.vision_range = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for sd_recover_cd. Stored directly, so unlike build_cd a value of 1.5 stays 1.5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sd_recover_cd(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_recover_cd");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_recover_cd on a nil value");
			}
		}

		obj.sd_recover_cd = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for sd_damage_max; the Lua number goes into the field with no cast and no clamping.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sd_damage_max(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name sd_damage_max");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index sd_damage_max on a nil value");
			}
		}

		obj.sd_damage_max = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for reach_target_wander. Truncates toward zero before storing: 3.6 becomes 3 and -3.6
	/// becomes -3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_reach_target_wander(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name reach_target_wander");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index reach_target_wander on a nil value");
			}
		}

		obj.reach_target_wander = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for follow_front_inc_building; the int cast drops any fraction, so 1.0 and 1.9 both
	/// store 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_follow_front_inc_building(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name follow_front_inc_building");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index follow_front_inc_building on a nil value");
			}
		}

		obj.follow_front_inc_building = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for fow_radius. One of the few fields in the later part of the list stored without an
	/// int cast, so fractions survive.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fow_radius(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name fow_radius");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index fow_radius on a nil value");
			}
		}

		obj.fow_radius = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for tech_cost; truncates the Lua number to int, so 49.5 is stored as 49.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_tech_cost(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name tech_cost");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index tech_cost on a nil value");
			}
		}

		obj.tech_cost = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for exit_battle_hp_recover_add. The int cast discards fractions, so 2.75 becomes 2,
	/// whereas hp_recover would keep 2.75.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_exit_battle_hp_recover_add(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name exit_battle_hp_recover_add");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index exit_battle_hp_recover_add on a nil value");
			}
		}

		obj.exit_battle_hp_recover_add = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for rune_effectable; a write of 1 stores 1, while any value in the open range between
	/// -1 and 1 stores 0 after truncation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_rune_effectable(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name rune_effectable");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index rune_effectable on a nil value");
			}
		}

		obj.rune_effectable = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for target_type_tendency. The object is checked first; then slot 3 is truncated to
	/// int and stored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_target_type_tendency(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name target_type_tendency");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index target_type_tendency on a nil value");
			}
		}

		obj.target_type_tendency = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for target_team_tendency; truncation toward zero applies, so -1.2 is stored as -1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_target_team_tendency(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name target_team_tendency");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index target_team_tendency on a nil value");
			}
		}

		obj.target_team_tendency = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for out_range_threat_dec. Stores the integer part of the Lua number: 10.9 becomes 10.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_out_range_threat_dec(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name out_range_threat_dec");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index out_range_threat_dec on a nil value");
			}
		}

		obj.out_range_threat_dec = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for be_select_max; the int cast means 0.99 stores 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_be_select_max(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name be_select_max");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index be_select_max on a nil value");
			}
		}

		obj.be_select_max = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for massacre_tendency. Same guard and int cast as the other integer setters,
	/// returning 0 results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_massacre_tendency(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name massacre_tendency");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index massacre_tendency on a nil value");
			}
		}

		obj.massacre_tendency = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for effective_tendency; any fraction is dropped, so 5.5 stores 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_effective_tendency(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name effective_tendency");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index effective_tendency on a nil value");
			}
		}

		obj.effective_tendency = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for drone_sd_limit. Truncates to int, so 12.8 becomes 12.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_drone_sd_limit(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name drone_sd_limit");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index drone_sd_limit on a nil value");
			}
		}

		obj.drone_sd_limit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for reject_select_same_target; stores the truncated integer of slot 3, so 1.9 becomes
	/// 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_reject_select_same_target(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name reject_select_same_target");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index reject_select_same_target on a nil value");
			}
		}

		obj.reject_select_same_target = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for reject_select_same_target_radius. Unlike its neighbours this one assigns the Lua
	/// number without an int cast, so 3.5 stays 3.5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_reject_select_same_target_radius(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name reject_select_same_target_radius");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index reject_select_same_target_radius on a nil value");
			}
		}

		obj.reject_select_same_target_radius = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for equal_population_num; truncation toward zero turns 2.4 into 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_equal_population_num(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name equal_population_num");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index equal_population_num on a nil value");
			}
		}

		obj.equal_population_num = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for target_type_hatred. Same flow as the other integer setters: object guard, int
	/// cast of slot 3, zero results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_target_type_hatred(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name target_type_hatred");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index target_type_hatred on a nil value");
			}
		}

		obj.target_type_hatred = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for target_type_hatred_ratio. The int cast keeps only the whole part, so 1.5 stores 1
	/// and 0.25 stores 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_target_type_hatred_ratio(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name target_type_hatred_ratio");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index target_type_hatred_ratio on a nil value");
			}
		}

		obj.target_type_hatred_ratio = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for ggg_race1; the value from slot 3 is truncated to int, so 2.7 is stored as 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ggg_race1(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name ggg_race1");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index ggg_race1 on a nil value");
			}
		}

		obj.ggg_race1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for ggg_race2. Stored independently of ggg_race1 after the same int truncation.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ggg_race2(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name ggg_race2");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index ggg_race2 on a nil value");
			}
		}

		obj.ggg_race2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for ggg_career; any fractional part of the Lua number is discarded before storing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ggg_career(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name ggg_career");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index ggg_career on a nil value");
			}
		}

		obj.ggg_career = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for ggg_unit_type. Errors name ggg_unit_type when slot 1 does not resolve to an
	/// object; otherwise the truncated value is written.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ggg_unit_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name ggg_unit_type");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index ggg_unit_type on a nil value");
			}
		}

		obj.ggg_unit_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for ggg_max; the int cast stores 9 for a Lua value of 9.99, with no check against the
	/// other ggg_ fields.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ggg_max(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name ggg_max");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index ggg_max on a nil value");
			}
		}

		obj.ggg_max = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for jump_search_round, the last registered field. Truncates toward zero, so 4.5
	/// stores 4 and -4.5 stores -4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_jump_search_round(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes t = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (t == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				return LuaInterface.LuaDLL.luaL_error(L, "unknown member name jump_search_round");
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index jump_search_round on a nil value");
			}
		}

		// Slot 3 is read only after the object check passes, matching every other setter, so a
		// failed lookup never reads or converts the assigned value.
		obj.jump_search_round = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

}
