/*
 * Makes MELVAREX.CSPlayerAttrLuaData callable from Lua: thirteen methods (eleven instance methods
 * plus New and GetClassType) and three list fields, each with a getter and a setter. The type is
 * registered with System.Object as its base. Method callbacks first require an exact argument
 * count that includes the instance at index 1. They then convert the remaining Lua numbers to int
 * or double, call the instance and push any result. Field callbacks read the instance at index 1,
 * report a Lua error when none is there, then push the field or assign it from index 3.
 */
using LuaInterface;

public class MELVAREX_CSPlayerAttrLuaDataWrap
{
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetPlayerAttr", GetPlayerAttr),
			new LuaMethod("AddClientPoint", AddClientPoint),
			new LuaMethod("SetHeroSkillCount", SetHeroSkillCount),
			new LuaMethod("refreshPlayerAttr", refreshPlayerAttr),
			new LuaMethod("HasRune", HasRune),
			new LuaMethod("GetMiscVal", GetMiscVal),
			new LuaMethod("AddDmgArmorEffMods", AddDmgArmorEffMods),
			new LuaMethod("AddBeDmgArmorEffMods", AddBeDmgArmorEffMods),
			new LuaMethod("CalcDmgEffMods", CalcDmgEffMods),
			new LuaMethod("CalcBeDmgEffMods", CalcBeDmgEffMods),
			new LuaMethod("GetHeroSkillCount", GetHeroSkillCount),
			new LuaMethod("New", _CreateMELVAREX_CSPlayerAttrLuaData),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("mDmgArmorEffMods", get_mDmgArmorEffMods, set_mDmgArmorEffMods),
			new LuaField("mBeDmgArmorEffMods", get_mBeDmgArmorEffMods, set_mBeDmgArmorEffMods),
			new LuaField("clientPts", get_clientPts, set_clientPts),
		};
		// The fields array is what ties mDmgArmorEffMods, mBeDmgArmorEffMods and clientPts to
		// their get_ and set_ callbacks below.
		LuaScriptMgr.RegisterLib(L, "MELVAREX.CSPlayerAttrLuaData", typeof(MELVAREX.CSPlayerAttrLuaData), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMELVAREX_CSPlayerAttrLuaData(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// New accepts no arguments; any other count reports a Lua error instead of constructing.
		if (count == 0)
		{
			MELVAREX.CSPlayerAttrLuaData obj = new MELVAREX.CSPlayerAttrLuaData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSPlayerAttrLuaData.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mDmgArmorEffMods(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast means a non-null object of another type throws InvalidCastException
		// before the null check is reached.
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// The message depends on what sits at index 1: a Lua table gets "unknown member name",
			// and any other value gets "attempt to index ... on a nil value".
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDmgArmorEffMods on a nil value");
			}
		}

		// The getter takes no argument besides the instance and returns exactly one value.
		LuaScriptMgr.PushObject(L, obj.mDmgArmorEffMods);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mBeDmgArmorEffMods(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBeDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBeDmgArmorEffMods on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.mBeDmgArmorEffMods);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clientPts(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clientPts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clientPts on a nil value");
			}
		}

		// Same pattern as the two getters above, but for the CSPoint2D list.
		LuaScriptMgr.PushObject(L, obj.clientPts);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mDmgArmorEffMods(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDmgArmorEffMods on a nil value");
			}
		}

		// The list read from index 3 replaces the whole field. Index 2 is not read by this setter.
		obj.mDmgArmorEffMods = (System.Collections.Generic.List<MELVAREX.ArmorEffModOne>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<MELVAREX.ArmorEffModOne>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mBeDmgArmorEffMods(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBeDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBeDmgArmorEffMods on a nil value");
			}
		}

		// Same assignment as set_mDmgArmorEffMods, but into the received-damage list.
		obj.mBeDmgArmorEffMods = (System.Collections.Generic.List<MELVAREX.ArmorEffModOne>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<MELVAREX.ArmorEffModOne>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clientPts(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clientPts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clientPts on a nil value");
			}
		}

		// Index 3 must convert to List<CSPoint2D>; AddClientPoint is the method path that takes
		// raw coordinates instead.
		obj.clientPts = (System.Collections.Generic.List<CSPoint2D>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<CSPoint2D>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerAttr(System.IntPtr L)
	{
		// Two arguments: the instance and one number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		// The (int) cast truncates toward zero, so a Lua 2.9 becomes 2 and -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetPlayerAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddClientPoint(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		// Both coordinates stay double, so no truncation happens here, unlike the int-taking
		// methods.
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 3);
		obj.AddClientPoint(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetHeroSkillCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		// Both numbers are truncated to int, so SetHeroSkillCount(3.7, 2.2) reaches C# as (3, 2).
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetHeroSkillCount(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int refreshPlayerAttr(System.IntPtr L)
	{
		// Only the instance is passed, and nothing is pushed back, so the return is 0.
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		obj.refreshPlayerAttr();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasRune(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The bool result is pushed as the single return value.
		bool o = obj.HasRune(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMiscVal(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Same shape as GetPlayerAttr: one int key in, one double out.
		double o = obj.GetMiscVal(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddDmgArmorEffMods(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Both arguments are truncated to int before AddDmgArmorEffMods runs; the call returns
		// nothing to Lua.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddDmgArmorEffMods(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddBeDmgArmorEffMods(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Same argument handling as AddDmgArmorEffMods.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddBeDmgArmorEffMods(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalcDmgEffMods(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Two int arguments go in and one double comes back to Lua.
		double o = obj.CalcDmgEffMods(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalcBeDmgEffMods(System.IntPtr L)
	{
		// The only callback needing four arguments: the instance plus three numbers, each
		// truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 4);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		double o = obj.CalcBeDmgEffMods(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHeroSkillCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSPlayerAttrLuaData obj = (MELVAREX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The int result reaches Lua as a number.
		int o = obj.GetHeroSkillCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Read by GetClassType.
	/// </summary>
	static System.Type classType = typeof(MELVAREX.CSPlayerAttrLuaData);
}
