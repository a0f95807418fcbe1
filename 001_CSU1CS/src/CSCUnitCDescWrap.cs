/// <summary>
/// Exposes CSCUnitCDesc to Lua scripts: Register builds a two-entry method table (New and
/// GetClassType) and 32 field entries, then hands them to LuaScriptMgr.RegisterLib under the global
/// name CSCUnitCDesc with object as the base type. Every callback takes the raw Lua state pointer,
/// and the accessors read the target object from stack slot 1. Getters push one field value and
/// return 1, while setters convert stack slot 3 to the field's type (int, float or string), store
/// it and return 0. When slot 1 does not resolve to an instance, an accessor raises a Lua error
/// whose text depends on whether slot 1 is a table. Register must run on a state before scripts use
/// these names, and the only shared state is the cached Type.
/// </summary>
public class CSCUnitCDescWrap
{
	/// <summary>
	/// Set once by the static initializer and handed back unchanged by GetClassType, so every
	/// script call receives the same Type object.
	/// </summary>
	private static System.Type classType = typeof(CSCUnitCDesc);

	public static void Register(System.IntPtr L)
	{
		// A sized array initializer must list exactly that many entries, and the compiler enforces
		// this, so adding a method here also means raising the 2. The strings are the spellings
		// scripts use, so New and GetClassType are the Lua-side names.
		LuaMethod[] array = new LuaMethod[2]
		{
			new LuaMethod("New", (LuaInterface.LuaCSFunction)_CreateCSCUnitCDesc),
			new LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)GetClassType)
		};
		// Each entry binds one Lua-visible name to a getter and a setter callback. The declared
		// size of 32 must equal the entry count, so adding or removing a field means changing this
		// number and writing both callbacks below. Of the 32 setters, 11 store ints, 14 store
		// floats and 7 store strings.
		LuaField[] array2 = new LuaField[32]
		{
			new LuaField("id", (LuaInterface.LuaCSFunction)get_id, (LuaInterface.LuaCSFunction)set_id),
			new LuaField("base_speed", (LuaInterface.LuaCSFunction)get_base_speed, (LuaInterface.LuaCSFunction)set_base_speed),
			new LuaField("res_prefix", (LuaInterface.LuaCSFunction)get_res_prefix, (LuaInterface.LuaCSFunction)set_res_prefix),
			new LuaField("display_priority", (LuaInterface.LuaCSFunction)get_display_priority, (LuaInterface.LuaCSFunction)set_display_priority),
			new LuaField("inv_disp_type", (LuaInterface.LuaCSFunction)get_inv_disp_type, (LuaInterface.LuaCSFunction)set_inv_disp_type),
			new LuaField("hp_type", (LuaInterface.LuaCSFunction)get_hp_type, (LuaInterface.LuaCSFunction)set_hp_type),
			new LuaField("height", (LuaInterface.LuaCSFunction)get_height, (LuaInterface.LuaCSFunction)set_height),
			new LuaField("fly_height", (LuaInterface.LuaCSFunction)get_fly_height, (LuaInterface.LuaCSFunction)set_fly_height),
			new LuaField("scale", (LuaInterface.LuaCSFunction)get_scale, (LuaInterface.LuaCSFunction)set_scale),
			new LuaField("gravity_acceleration", (LuaInterface.LuaCSFunction)get_gravity_acceleration, (LuaInterface.LuaCSFunction)set_gravity_acceleration),
			new LuaField("physics_type", (LuaInterface.LuaCSFunction)get_physics_type, (LuaInterface.LuaCSFunction)set_physics_type),
			new LuaField("move_type", (LuaInterface.LuaCSFunction)get_move_type, (LuaInterface.LuaCSFunction)set_move_type),
			new LuaField("turn_type", (LuaInterface.LuaCSFunction)get_turn_type, (LuaInterface.LuaCSFunction)set_turn_type),
			new LuaField("function_comp", (LuaInterface.LuaCSFunction)get_function_comp, (LuaInterface.LuaCSFunction)set_function_comp),
			new LuaField("turn_speed", (LuaInterface.LuaCSFunction)get_turn_speed, (LuaInterface.LuaCSFunction)set_turn_speed),
			new LuaField("respath", (LuaInterface.LuaCSFunction)get_respath, (LuaInterface.LuaCSFunction)set_respath),
			new LuaField("blood_bar_apear_delay", (LuaInterface.LuaCSFunction)get_blood_bar_apear_delay, (LuaInterface.LuaCSFunction)set_blood_bar_apear_delay),
			new LuaField("bar_scale", (LuaInterface.LuaCSFunction)get_bar_scale, (LuaInterface.LuaCSFunction)set_bar_scale),
			new LuaField("visual_radius", (LuaInterface.LuaCSFunction)get_visual_radius, (LuaInterface.LuaCSFunction)set_visual_radius),
			new LuaField("move_turn_speed", (LuaInterface.LuaCSFunction)get_move_turn_speed, (LuaInterface.LuaCSFunction)set_move_turn_speed),
			new LuaField("hit_efx", (LuaInterface.LuaCSFunction)get_hit_efx, (LuaInterface.LuaCSFunction)set_hit_efx),
			new LuaField("hit_efx_anchor", (LuaInterface.LuaCSFunction)get_hit_efx_anchor, (LuaInterface.LuaCSFunction)set_hit_efx_anchor),
			new LuaField("hit_efx_duration", (LuaInterface.LuaCSFunction)get_hit_efx_duration, (LuaInterface.LuaCSFunction)set_hit_efx_duration),
			new LuaField("born_type", (LuaInterface.LuaCSFunction)get_born_type, (LuaInterface.LuaCSFunction)set_born_type),
			new LuaField("hit_height", (LuaInterface.LuaCSFunction)get_hit_height, (LuaInterface.LuaCSFunction)set_hit_height),
			new LuaField("addunit_con", (LuaInterface.LuaCSFunction)get_addunit_con, (LuaInterface.LuaCSFunction)set_addunit_con),
			new LuaField("show_con", (LuaInterface.LuaCSFunction)get_show_con, (LuaInterface.LuaCSFunction)set_show_con),
			new LuaField("hpbar_pixel", (LuaInterface.LuaCSFunction)get_hpbar_pixel, (LuaInterface.LuaCSFunction)set_hpbar_pixel),
			new LuaField("hpbar_pixel_v", (LuaInterface.LuaCSFunction)get_hpbar_pixel_v, (LuaInterface.LuaCSFunction)set_hpbar_pixel_v),
			new LuaField("sound_prefix", (LuaInterface.LuaCSFunction)get_sound_prefix, (LuaInterface.LuaCSFunction)set_sound_prefix),
			new LuaField("is_summon_unit", (LuaInterface.LuaCSFunction)get_is_summon_unit, (LuaInterface.LuaCSFunction)set_is_summon_unit),
			new LuaField("need_show_health_bar", (LuaInterface.LuaCSFunction)get_need_show_health_bar, (LuaInterface.LuaCSFunction)set_need_show_health_bar)
		};
		// Nothing in the two tables is reachable from Lua until this call has run on the given
		// state. Passing object as the base type sets what the registered library is declared to
		// derive from.
		LuaScriptMgr.RegisterLib(L, "CSCUnitCDesc", typeof(CSCUnitCDesc), array, array2, typeof(object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCUnitCDesc(System.IntPtr L)
	{
		// lua_gettop returns how many values are on the stack for this call, which is the number
		// of arguments Lua passed to New.
		int num = LuaInterface.LuaDLL.lua_gettop_32(L);
		// Only a call with no arguments builds an object. CSCUnitCDesc.New() gives a count of 0
		// and succeeds, while CSCUnitCDesc:New() passes the table itself, gives a count of 1 and
		// reaches the error below.
		if (num == 0)
		{
			CSCUnitCDesc cSCUnitCDesc = new CSCUnitCDesc();
			// The new instance is the single return value, which is why the method returns 1.
			LuaScriptMgr.PushObject(L, (object)cSCUnitCDesc);
			return 1;
		}
		// luaL_error raises a Lua error with this text instead of returning normally. The return 0
		// after it only satisfies the C# signature.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitCDesc.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// The 1 returned below tells Lua that exactly one result, the cached Type, sits on the
		// stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(System.IntPtr L)
	{
		// Slot 1 holds the receiver of the field access, and GetLuaObject maps it back to the C#
		// object that Lua value stands for.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		// This is an explicit cast, so a null result stays null and goes to the check below. Any
		// non-null object of another type makes the cast throw InvalidCastException before the
		// check runs.
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			// lua_type reports what slot 1 actually holds, so the error text can tell a table that
			// lacks the member apart from nil or any other value.
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				// For example, reading id from a plain Lua table that is not bound to a
				// CSCUnitCDesc ends here.
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		// luaL_error does not return, so this line runs only after an instance was found. The Push
		// overload is picked at compile time from the declared type of id.
		LuaScriptMgr.Push(L, cSCUnitCDesc.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_base_speed(System.IntPtr L)
	{
		// The getters from here on repeat the lookup above, changing only the member name in the
		// error text and the field that is pushed.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name base_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index base_speed on a nil value");
			}
		}
		// base_speed is pushed as a Lua number. Its setter narrows incoming values to float, so a
		// value stored from Lua reads back with float precision, not the double that was written.
		LuaScriptMgr.Push(L, cSCUnitCDesc.base_speed);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_res_prefix(System.IntPtr L)
	{
		// Same receiver lookup as id. Only the receiver in slot 1 is consulted; a getter never
		// reads slot 2 or any later slot.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name res_prefix");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index res_prefix on a nil value");
			}
		}
		// res_prefix is one of the seven string fields and is pushed through the string overload
		// of Push.
		LuaScriptMgr.Push(L, cSCUnitCDesc.res_prefix);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_display_priority(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		// A nil receiver, such as reading display_priority through a variable that was never
		// assigned, fails here with the "on a nil value" message.
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name display_priority");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index display_priority on a nil value");
			}
		}
		// display_priority holds whatever its setter stored, and the setter truncates: writing 4.7
		// from Lua stores 4, so this getter then returns 4.
		LuaScriptMgr.Push(L, cSCUnitCDesc.display_priority);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_inv_disp_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name inv_disp_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index inv_disp_type on a nil value");
			}
		}
		// Pushes inv_disp_type. The method returns 1 because exactly one value was pushed, and a
		// different count would misalign what the caller receives.
		LuaScriptMgr.Push(L, cSCUnitCDesc.inv_disp_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hp_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hp_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hp_type on a nil value");
			}
		}
		// hp_type is set through an int cast, so a negative Lua value such as -1.5 truncates
		// toward zero and later reads back as -1.
		LuaScriptMgr.Push(L, cSCUnitCDesc.hp_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_height(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}
		}
		// height is one of the float fields. Writing 1.25 from Lua reads back exactly, because
		// 1.25 can be held in a float without rounding.
		LuaScriptMgr.Push(L, cSCUnitCDesc.height);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fly_height(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fly_height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fly_height on a nil value");
			}
		}
		// fly_height reads back with float precision: writing 0.1 stores the nearest float, about
		// 0.100000001490116, which is what this getter pushes.
		LuaScriptMgr.Push(L, cSCUnitCDesc.fly_height);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_scale(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		// The same null check guards every accessor. The error messages name the member, so a
		// stack trace shows which of the 32 fields was being read.
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scale on a nil value");
			}
		}
		// Pushes scale as last set. The wrapper itself applies no default or range check, so zero
		// and negative values pass through untouched.
		LuaScriptMgr.Push(L, cSCUnitCDesc.scale);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_gravity_acceleration(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gravity_acceleration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gravity_acceleration on a nil value");
			}
		}
		// gravity_acceleration is returned as stored. The wrapper does no unit conversion or
		// clamping in either direction.
		LuaScriptMgr.Push(L, cSCUnitCDesc.gravity_acceleration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_physics_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name physics_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index physics_type on a nil value");
			}
		}
		// physics_type is pushed as an integer value, because its setter only ever assigns an int
		// produced by truncation.
		LuaScriptMgr.Push(L, cSCUnitCDesc.physics_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_move_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name move_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index move_type on a nil value");
			}
		}
		// move_type, like the other int fields, loses any fraction on the way in, so a write of
		// 2.9 later reads back as 2.
		LuaScriptMgr.Push(L, cSCUnitCDesc.move_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_turn_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name turn_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index turn_type on a nil value");
			}
		}
		// Pushes turn_type. The getter never modifies the object, so reading has no side effects
		// on the instance.
		LuaScriptMgr.Push(L, cSCUnitCDesc.turn_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_function_comp(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name function_comp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index function_comp on a nil value");
			}
		}
		// function_comp is handled as a plain int in both directions. Any meaning given to
		// particular values lies outside this wrapper.
		LuaScriptMgr.Push(L, cSCUnitCDesc.function_comp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_turn_speed(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name turn_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index turn_speed on a nil value");
			}
		}
		// turn_speed and move_turn_speed are separate float fields with independent getters and
		// setters, so changing one never changes the other.
		LuaScriptMgr.Push(L, cSCUnitCDesc.turn_speed);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_respath(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name respath");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index respath on a nil value");
			}
		}
		// respath is pushed through the string overload. What reaches Lua for a null C# string is
		// decided by LuaScriptMgr, not by this method.
		LuaScriptMgr.Push(L, cSCUnitCDesc.respath);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_blood_bar_apear_delay(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name blood_bar_apear_delay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index blood_bar_apear_delay on a nil value");
			}
		}
		// The Lua-visible name blood_bar_apear_delay matches the field name character for
		// character. Scripts must use this exact spelling or the access will not find this
		// callback.
		LuaScriptMgr.Push(L, cSCUnitCDesc.blood_bar_apear_delay);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_bar_scale(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name bar_scale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index bar_scale on a nil value");
			}
		}
		// Pushes bar_scale as a float-precision number, mirroring the float cast in its setter.
		LuaScriptMgr.Push(L, cSCUnitCDesc.bar_scale);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_visual_radius(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name visual_radius");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index visual_radius on a nil value");
			}
		}
		// visual_radius is pushed unchanged; the wrapper performs no rounding beyond the float
		// narrowing done when it was set.
		LuaScriptMgr.Push(L, cSCUnitCDesc.visual_radius);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_move_turn_speed(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name move_turn_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index move_turn_speed on a nil value");
			}
		}
		// Returns move_turn_speed. Reads and writes of this field go only through this getter and
		// set_move_turn_speed.
		LuaScriptMgr.Push(L, cSCUnitCDesc.move_turn_speed);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_efx(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx on a nil value");
			}
		}
		// hit_efx is a string field, and whatever text was last assigned from Lua is returned as
		// is.
		LuaScriptMgr.Push(L, cSCUnitCDesc.hit_efx);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_efx_anchor(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx_anchor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx_anchor on a nil value");
			}
		}
		// hit_efx_anchor is pushed as a string. It is stored separately from hit_efx, and neither
		// setter touches the other field.
		LuaScriptMgr.Push(L, cSCUnitCDesc.hit_efx_anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_efx_duration(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx_duration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx_duration on a nil value");
			}
		}
		// hit_efx_duration is a float field, so a Lua write of 1/3 reads back as the nearest
		// float, about 0.3333333.
		LuaScriptMgr.Push(L, cSCUnitCDesc.hit_efx_duration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_born_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name born_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index born_type on a nil value");
			}
		}
		// born_type holds an int. Writing 3.0 from Lua stores exactly 3, since the cast only drops
		// a fractional part.
		LuaScriptMgr.Push(L, cSCUnitCDesc.born_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_height(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_height on a nil value");
			}
		}
		// hit_height is a float, unlike height's sibling int fields. Its read and write both use
		// Lua numbers.
		LuaScriptMgr.Push(L, cSCUnitCDesc.hit_height);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_addunit_con(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name addunit_con");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index addunit_con on a nil value");
			}
		}
		// addunit_con is pushed as a string. The text is not parsed or validated anywhere in this
		// wrapper.
		LuaScriptMgr.Push(L, cSCUnitCDesc.addunit_con);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_show_con(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name show_con");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index show_con on a nil value");
			}
		}
		// show_con, like addunit_con, passes through as an opaque string in both directions.
		LuaScriptMgr.Push(L, cSCUnitCDesc.show_con);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hpbar_pixel(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hpbar_pixel");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hpbar_pixel on a nil value");
			}
		}
		// hpbar_pixel is a float field, so a fractional write such as 12.5 keeps its fraction,
		// unlike the int fields.
		LuaScriptMgr.Push(L, cSCUnitCDesc.hpbar_pixel);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hpbar_pixel_v(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hpbar_pixel_v");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hpbar_pixel_v on a nil value");
			}
		}
		// hpbar_pixel_v is stored independently of hpbar_pixel. Each has its own float conversion
		// in its setter.
		LuaScriptMgr.Push(L, cSCUnitCDesc.hpbar_pixel_v);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_sound_prefix(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name sound_prefix");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index sound_prefix on a nil value");
			}
		}
		// sound_prefix is the last string field and is returned exactly as last assigned.
		LuaScriptMgr.Push(L, cSCUnitCDesc.sound_prefix);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_summon_unit(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name is_summon_unit");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index is_summon_unit on a nil value");
			}
		}
		// is_summon_unit is an int field, not a bool. Scripts read back a number such as 0 or 1,
		// so a Lua truth test on it succeeds for 0 as well.
		LuaScriptMgr.Push(L, cSCUnitCDesc.is_summon_unit);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_need_show_health_bar(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name need_show_health_bar");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index need_show_health_bar on a nil value");
			}
		}
		// need_show_health_bar is also an int. The last getter follows the same pattern as the
		// first: one value pushed and a return of 1.
		LuaScriptMgr.Push(L, cSCUnitCDesc.need_show_health_bar);
		return 1;
	}

	/// <summary>
	/// From here, each setter repeats its getter's lookup and error handling, then reads the new
	/// value from stack slot 3 and returns 0 because it pushes nothing back. Slot 2 is never read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(System.IntPtr L)
	{
		// Slot 1 is the object being assigned to. A null lookup result triggers the same two error
		// messages the getter uses.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		// GetNumber yields a double, and the int cast truncates toward zero: 7.9 becomes 7 and
		// -7.9 becomes -7, so the id read back may differ from the number written.
		cSCUnitCDesc.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_base_speed(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name base_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index base_speed on a nil value");
			}
		}
		// The float cast narrows the double. Values such as 2.5 keep their exact value, while 0.1
		// becomes the nearest float.
		cSCUnitCDesc.base_speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_res_prefix(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name res_prefix");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index res_prefix on a nil value");
			}
		}
		// The value is read from slot 3 as a string and stored directly, with no trimming or
		// length check in this wrapper.
		cSCUnitCDesc.res_prefix = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_display_priority(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name display_priority");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index display_priority on a nil value");
			}
		}
		// The int cast drops the fraction, so writing 1.999 stores 1, not 2.
		cSCUnitCDesc.display_priority = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_inv_disp_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name inv_disp_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index inv_disp_type on a nil value");
			}
		}
		// Slot 3 carries the assigned value, as in every setter. The wrapper applies no range
		// check on top of the int cast.
		cSCUnitCDesc.inv_disp_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hp_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hp_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hp_type on a nil value");
			}
		}
		// Truncation example: -0.5 becomes 0, so a small negative write to hp_type reads back as
		// zero.
		cSCUnitCDesc.hp_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_height(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}
		}
		// Narrowed to float before storing, so the height read back equals the written value only
		// when that value fits float precision.
		cSCUnitCDesc.height = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fly_height(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fly_height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fly_height on a nil value");
			}
		}
		// Same float narrowing as height. Writes to fly_height and height are independent, and
		// neither setter reads the other field.
		cSCUnitCDesc.fly_height = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_scale(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scale on a nil value");
			}
		}
		// Zero and negative scales are accepted, since the wrapper only converts the number and
		// stores it.
		cSCUnitCDesc.scale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_gravity_acceleration(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gravity_acceleration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gravity_acceleration on a nil value");
			}
		}
		// The float cast accepts any Lua number. A value such as -9.8 is stored as the nearest
		// float, about -9.8000002.
		cSCUnitCDesc.gravity_acceleration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_physics_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name physics_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index physics_type on a nil value");
			}
		}
		// physics_type is stored through truncation, like the other int fields, so 1.5 becomes 1.
		cSCUnitCDesc.physics_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_move_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name move_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index move_type on a nil value");
			}
		}
		// move_type takes the integer part of the Lua number, for example 3 for 3.99.
		cSCUnitCDesc.move_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_turn_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name turn_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index turn_type on a nil value");
			}
		}
		// turn_type follows the same int conversion as move_type, and neither setter validates
		// against any list of allowed values.
		cSCUnitCDesc.turn_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_function_comp(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name function_comp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index function_comp on a nil value");
			}
		}
		// function_comp receives the truncated integer. Writing 0.9 stores 0.
		cSCUnitCDesc.function_comp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_turn_speed(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name turn_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index turn_speed on a nil value");
			}
		}
		// turn_speed is narrowed to float. Large whole numbers beyond about 16.7 million may lose
		// their lowest digits in float form.
		cSCUnitCDesc.turn_speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_respath(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name respath");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index respath on a nil value");
			}
		}
		// Stores the string from slot 3 as respath. Whether a non-string Lua value is converted or
		// rejected is up to GetString.
		cSCUnitCDesc.respath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_blood_bar_apear_delay(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name blood_bar_apear_delay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index blood_bar_apear_delay on a nil value");
			}
		}
		// The Lua name and the field are both spelled blood_bar_apear_delay, so scripts must write
		// it that way for this setter to be reached.
		cSCUnitCDesc.blood_bar_apear_delay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_bar_scale(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name bar_scale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index bar_scale on a nil value");
			}
		}
		// bar_scale is stored as float. A write of 0.75 is held exactly because it is a sum of
		// powers of two.
		cSCUnitCDesc.bar_scale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_visual_radius(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name visual_radius");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index visual_radius on a nil value");
			}
		}
		// visual_radius takes the float-narrowed number without any check on its sign.
		cSCUnitCDesc.visual_radius = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_move_turn_speed(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name move_turn_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index move_turn_speed on a nil value");
			}
		}
		// move_turn_speed stores its own float copy of the number, independent of turn_speed.
		cSCUnitCDesc.move_turn_speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_efx(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx on a nil value");
			}
		}
		// hit_efx is replaced wholesale by the string in slot 3; there is no merging with the
		// previous value.
		cSCUnitCDesc.hit_efx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_efx_anchor(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx_anchor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx_anchor on a nil value");
			}
		}
		// hit_efx_anchor receives the slot-3 string directly, in the same way as hit_efx.
		cSCUnitCDesc.hit_efx_anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_efx_duration(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx_duration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx_duration on a nil value");
			}
		}
		// hit_efx_duration is narrowed to float, so 0.2 is held as about 0.200000003.
		cSCUnitCDesc.hit_efx_duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_born_type(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name born_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index born_type on a nil value");
			}
		}
		// born_type truncates like the other int setters, so 2.5 stores 2.
		cSCUnitCDesc.born_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_height(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_height on a nil value");
			}
		}
		// hit_height is a float setter, so fractional heights such as 1.5 are kept rather than
		// truncated.
		cSCUnitCDesc.hit_height = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_addunit_con(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name addunit_con");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index addunit_con on a nil value");
			}
		}
		// addunit_con takes the slot-3 string unchanged, and no parsing happens at assignment
		// time.
		cSCUnitCDesc.addunit_con = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_show_con(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name show_con");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index show_con on a nil value");
			}
		}
		// show_con is assigned the same way as addunit_con, as an opaque string.
		cSCUnitCDesc.show_con = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hpbar_pixel(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hpbar_pixel");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hpbar_pixel on a nil value");
			}
		}
		// hpbar_pixel keeps fractional values after float narrowing, so 10.5 stays 10.5.
		cSCUnitCDesc.hpbar_pixel = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hpbar_pixel_v(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hpbar_pixel_v");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hpbar_pixel_v on a nil value");
			}
		}
		// hpbar_pixel_v is converted exactly like hpbar_pixel but written to its own field.
		cSCUnitCDesc.hpbar_pixel_v = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_sound_prefix(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name sound_prefix");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index sound_prefix on a nil value");
			}
		}
		// sound_prefix is the last string setter. Like the others, it stores the slot-3 value
		// directly.
		cSCUnitCDesc.sound_prefix = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_summon_unit(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name is_summon_unit");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index is_summon_unit on a nil value");
			}
		}
		// is_summon_unit is written through an int cast, so Lua numbers 1 and 0 store 1 and 0,
		// while 0.5 truncates to 0.
		cSCUnitCDesc.is_summon_unit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_need_show_health_bar(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc cSCUnitCDesc = (CSCUnitCDesc)luaObject;
		if (cSCUnitCDesc == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name need_show_health_bar");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index need_show_health_bar on a nil value");
			}
		}
		// need_show_health_bar uses the same int truncation as is_summon_unit. A write of 1.0
		// stores 1, and any value between -1 and 1 exclusive stores 0.
		cSCUnitCDesc.need_show_health_bar = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
