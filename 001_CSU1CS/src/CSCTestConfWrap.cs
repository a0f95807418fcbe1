/// <summary>
/// Exposes CSCTestConf objects to Lua scripts: Register hands LuaScriptMgr.RegisterLib a table of
/// two methods and twelve fields, and each field is backed by a getter and a setter callback
/// defined below. The Lua-side New builds a fresh CSCTestConf and pushes it onto the Lua stack, and
/// every accessor reads that object back from stack slot 1. Getters push one value of the named
/// member and return 1, while setters read the new value from slot 3, store it in the member and
/// return 0. When slot 1 holds no object, each accessor raises a Lua error whose message depends on
/// whether slot 1 is a plain table.
/// </summary>
public class CSCTestConfWrap 
{
	/// <summary>
	/// Lua code sees the entries below under the library name "CSCTestConf" once this call has
	/// registered them; L is the Lua state they are registered into.
	/// </summary>
	public static void Register(System.IntPtr L) {
		// Only two callable entries exist: "New", which accepts no arguments, and "GetClassType",
		// which returns the System.Type held in classType.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", (LuaInterface.LuaCSFunction)_CreateCSCTestConf),
			new LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)GetClassType),
		};

		// Each entry pairs a Lua-visible name with a getter and a setter. The string is what
		// scripts must write, so renaming it changes the script side only, and the accessor it
		// points to must touch the matching C# member. The twelve names here match the twelve
		// accessor pairs below, one to one.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("unitBornPos1x", (LuaInterface.LuaCSFunction)get_unitBornPos1x, (LuaInterface.LuaCSFunction)set_unitBornPos1x),
			new LuaField("unitBornPos1y", (LuaInterface.LuaCSFunction)get_unitBornPos1y, (LuaInterface.LuaCSFunction)set_unitBornPos1y),
			new LuaField("unitBornPos2x", (LuaInterface.LuaCSFunction)get_unitBornPos2x, (LuaInterface.LuaCSFunction)set_unitBornPos2x),
			new LuaField("unitBornPos2y", (LuaInterface.LuaCSFunction)get_unitBornPos2y, (LuaInterface.LuaCSFunction)set_unitBornPos2y),
			new LuaField("outbuilding_pos", (LuaInterface.LuaCSFunction)get_outbuilding_pos, (LuaInterface.LuaCSFunction)set_outbuilding_pos),
			new LuaField("unitBornPoses", (LuaInterface.LuaCSFunction)get_unitBornPoses, (LuaInterface.LuaCSFunction)set_unitBornPoses),
			new LuaField("default_skill_tolerant", (LuaInterface.LuaCSFunction)get_default_skill_tolerant, (LuaInterface.LuaCSFunction)set_default_skill_tolerant),
			new LuaField("gggMapGridPosCfg", (LuaInterface.LuaCSFunction)get_gggMapGridPosCfg, (LuaInterface.LuaCSFunction)set_gggMapGridPosCfg),
			new LuaField("gggMapCfg", (LuaInterface.LuaCSFunction)get_gggMapCfg, (LuaInterface.LuaCSFunction)set_gggMapCfg),
			new LuaField("gggenergyRule", (LuaInterface.LuaCSFunction)get_gggenergyRule, (LuaInterface.LuaCSFunction)set_gggenergyRule),
			new LuaField("gggRimLightDataName", (LuaInterface.LuaCSFunction)get_gggRimLightDataName, (LuaInterface.LuaCSFunction)set_gggRimLightDataName),
			new LuaField("anishowdelaytime", (LuaInterface.LuaCSFunction)get_anishowdelaytime, (LuaInterface.LuaCSFunction)set_anishowdelaytime),
		};

		// System.Object is passed as the base type, so no other wrapped class is named as this
		// type's parent in the registration.
		LuaScriptMgr.RegisterLib(L, "CSCTestConf", typeof(CSCTestConf), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCSCTestConf(System.IntPtr L) {
		// lua_gettop returns the number of values on the stack, which for a call is the argument
		// count: CSCTestConf.New() gives 0, and CSCTestConf.New(5) gives 1 and takes the error
		// branch.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCTestConf conf = new CSCTestConf();
			// PushObject is used here, as it is for the gggMapCfg getter, while plain values and
			// arrays go through Push and PushArray; the return value 1 tells Lua that one result
			// was pushed.
			LuaScriptMgr.PushObject(L, conf);
			return 1;
		}
		else 
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CSCTestConf.New");
			// Returning 0 reports that no results were pushed.
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		// Pushes the cached classType field rather than calling typeof on each call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_unitBornPos1x(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		// The cast turns a null into a null conf, which the branch below handles. A non-null
		// object of another type makes the cast throw InvalidCastException instead of reaching
		// that branch.
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			// The message tells two cases apart. If slot 1 is a Lua table, the key is reported as
			// an unknown member. For any other type, such as nil or a number, the call is reported
			// as indexing a nil value.
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitBornPos1x");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitBornPos1x on a nil value");
			}
		}

		// Returns 1 because exactly one value, the member's current content, is left on the stack
		// for Lua.
		LuaScriptMgr.Push(L, conf.unitBornPos1x);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_unitBornPos1y(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitBornPos1y");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitBornPos1y on a nil value");
			}
		}

		// Same flow as get_unitBornPos1x, for unitBornPos1y.
		LuaScriptMgr.Push(L, conf.unitBornPos1y);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_unitBornPos2x(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitBornPos2x");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitBornPos2x on a nil value");
			}
		}

		// Same flow, for the second spawn coordinate pair's x member.
		LuaScriptMgr.Push(L, conf.unitBornPos2x);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_unitBornPos2y(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitBornPos2y");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitBornPos2y on a nil value");
			}
		}

		// Same flow, for the second pair's y member.
		LuaScriptMgr.Push(L, conf.unitBornPos2y);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_outbuilding_pos(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name outbuilding_pos");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index outbuilding_pos on a nil value");
			}
		}

		// PushArray is used because outbuilding_pos is an array; its setter reads the value back
		// as CSPoint2D elements.
		LuaScriptMgr.PushArray(L, conf.outbuilding_pos);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_unitBornPoses(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitBornPoses");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitBornPoses on a nil value");
			}
		}

		// Array member as well; the matching setter reads its elements as CSPoint2D, so reading
		// and writing use the same element type.
		LuaScriptMgr.PushArray(L, conf.unitBornPoses);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_default_skill_tolerant(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name default_skill_tolerant");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index default_skill_tolerant on a nil value");
			}
		}

		// Plain numeric push; the matching setter reads the value with GetNumber.
		LuaScriptMgr.Push(L, conf.default_skill_tolerant);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gggMapGridPosCfg(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gggMapGridPosCfg");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gggMapGridPosCfg on a nil value");
			}
		}

		// Array push; the setter reads the elements as CSCGGGGridPosCfg objects.
		LuaScriptMgr.PushArray(L, conf.gggMapGridPosCfg);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gggMapCfg(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gggMapCfg");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gggMapCfg on a nil value");
			}
		}

		// gggMapCfg is a single object, not an array, so it is pushed with PushObject, and the
		// setter reads it with GetNetObject.
		LuaScriptMgr.PushObject(L, conf.gggMapCfg);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gggenergyRule(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gggenergyRule");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gggenergyRule on a nil value");
			}
		}

		// Array push; the setter reads this member through GetArrayNumber<int>, so Lua supplies
		// its elements as numbers.
		LuaScriptMgr.PushArray(L, conf.gggenergyRule);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gggRimLightDataName(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gggRimLightDataName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gggRimLightDataName on a nil value");
			}
		}

		// Array push; the setter reads this member through GetArrayString, so its elements cross
		// as strings.
		LuaScriptMgr.PushArray(L, conf.gggRimLightDataName);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_anishowdelaytime(System.IntPtr L) {
		object obj;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSCTestConf conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name anishowdelaytime");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index anishowdelaytime on a nil value");
			}
		}

		// Numeric push, the last of the twelve getters.
		LuaScriptMgr.Push(L, conf.anishowdelaytime);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_unitBornPos1x(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitBornPos1x");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitBornPos1x on a nil value");
			}
		}

		// GetNumber converts the Lua value in slot 3 to a number before it is assigned. Returning
		// 0 tells Lua that the setter produces no results.
		conf.unitBornPos1x = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_unitBornPos1y(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitBornPos1y");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitBornPos1y on a nil value");
			}
		}

		// Same as set_unitBornPos1x, but for the unitBornPos1y member.
		conf.unitBornPos1y = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_unitBornPos2x(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitBornPos2x");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitBornPos2x on a nil value");
			}
		}

		// Same flow, for the second pair's x member.
		conf.unitBornPos2x = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_unitBornPos2y(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitBornPos2y");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitBornPos2y on a nil value");
			}
		}

		// Same flow, for the second pair's y member.
		conf.unitBornPos2y = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_outbuilding_pos(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name outbuilding_pos");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index outbuilding_pos on a nil value");
			}
		}

		// GetArrayObject<CSPoint2D> builds the array from the value in slot 3, and that whole
		// array replaces the stored one rather than being merged into it.
		conf.outbuilding_pos = LuaScriptMgr.GetArrayObject<CSPoint2D>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_unitBornPoses(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name unitBornPoses");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index unitBornPoses on a nil value");
			}
		}

		// The entire array is replaced, with elements of the same CSPoint2D type as
		// outbuilding_pos.
		conf.unitBornPoses = LuaScriptMgr.GetArrayObject<CSPoint2D>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_default_skill_tolerant(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name default_skill_tolerant");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index default_skill_tolerant on a nil value");
			}
		}

		// Numeric value from slot 3, read the same way as the spawn coordinates.
		conf.default_skill_tolerant = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_gggMapGridPosCfg(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gggMapGridPosCfg");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gggMapGridPosCfg on a nil value");
			}
		}

		// Element type CSCGGGGridPosCfg must match what the getter pushes back through PushArray.
		conf.gggMapGridPosCfg = LuaScriptMgr.GetArrayObject<CSCGGGGridPosCfg>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_gggMapCfg(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gggMapCfg");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gggMapCfg on a nil value");
			}
		}

		// GetNetObject is told the expected type, and the cast then turns its object result into
		// CSCGGGMapCfg; a null result is stored as null without any check.
		conf.gggMapCfg = (CSCGGGMapCfg)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCGGGMapCfg));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_gggenergyRule(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gggenergyRule");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gggenergyRule on a nil value");
			}
		}

		// GetArrayNumber<int> reads slot 3 as an array of numbers and yields int elements.
		conf.gggenergyRule = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_gggRimLightDataName(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gggRimLightDataName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gggRimLightDataName on a nil value");
			}
		}

		// GetArrayString reads slot 3 as an array of strings, and that array replaces the stored
		// one.
		conf.gggRimLightDataName = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_anishowdelaytime(System.IntPtr L) {
		object obj;
		CSCTestConf conf;

		obj = LuaScriptMgr.GetLuaObject(L, 1);
		conf = (CSCTestConf)obj;

		if (conf == null)
		{
			LuaInterface.LuaTypes luaType;

			luaType = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name anishowdelaytime");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index anishowdelaytime on a nil value");
			}
		}

		// Last setter; it follows the same slot 1 and slot 3 contract as all the others.
		conf.anishowdelaytime = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Set once when the type is initialized and read only by GetClassType.
	/// </summary>
	static System.Type classType = typeof(CSCTestConf);
}
