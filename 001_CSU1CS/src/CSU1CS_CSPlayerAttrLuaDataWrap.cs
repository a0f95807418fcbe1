/*
 * Binds CSU1CS.CSPlayerAttrLuaData into Lua as a library whose base type is plain object. Register
 * lists eleven instance methods plus New and GetClassType. It also lists three list-valued fields,
 * which Lua reads and writes through paired get_ and set_ callbacks. Method callbacks check the
 * argument count with self included, fetch the object from slot 1, convert numeric arguments and
 * forward them to the C# method, then push one result or none. Field callbacks resolve the object
 * from slot 1 and raise a Lua error naming the field when it is absent.
 */
using System;
using LuaInterface;

public class CSU1CS_CSPlayerAttrLuaDataWrap
{
	public CSU1CS_CSPlayerAttrLuaDataWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] lsArray = new LuaMethod[]
		{
			new LuaMethod("GetPlayerAttr", (LuaCSFunction)GetPlayerAttr),
			new LuaMethod("AddClientPoint", (LuaCSFunction)AddClientPoint),
			new LuaMethod("SetHeroSkillCount", (LuaCSFunction)SetHeroSkillCount),
			new LuaMethod("refreshPlayerAttr", (LuaCSFunction)refreshPlayerAttr),
			new LuaMethod("HasRune", (LuaCSFunction)HasRune),
			new LuaMethod("GetMiscVal", (LuaCSFunction)GetMiscVal),
			new LuaMethod("AddDmgArmorEffMods", (LuaCSFunction)AddDmgArmorEffMods),
			new LuaMethod("AddBeDmgArmorEffMods", (LuaCSFunction)AddBeDmgArmorEffMods),
			new LuaMethod("CalcDmgEffMods", (LuaCSFunction)CalcDmgEffMods),
			new LuaMethod("CalcBeDmgEffMods", (LuaCSFunction)CalcBeDmgEffMods),
			new LuaMethod("GetHeroSkillCount", (LuaCSFunction)GetHeroSkillCount),
			new LuaMethod("New", (LuaCSFunction)_CreateCSU1CS_CSPlayerAttrLuaData),
			new LuaMethod("GetClassType", (LuaCSFunction)GetClassType)
		};
		// Each field pairs a getter and a setter callback. All three hold generic List references:
		// two of ArmorEffModOne and one of CSPoint2D.
		LuaField[] lsArray2 = new LuaField[]
		{
			new LuaField("mDmgArmorEffMods", (LuaCSFunction)get_mDmgArmorEffMods, (LuaCSFunction)set_mDmgArmorEffMods),
			new LuaField("mBeDmgArmorEffMods", (LuaCSFunction)get_mBeDmgArmorEffMods, (LuaCSFunction)set_mBeDmgArmorEffMods),
			new LuaField("clientPts", (LuaCSFunction)get_clientPts, (LuaCSFunction)set_clientPts)
		};
		// Registers under the dotted name CSU1CS.CSPlayerAttrLuaData with object as the base type.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSPlayerAttrLuaData", typeof(CSU1CS.CSPlayerAttrLuaData), lsArray, lsArray2, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSPlayerAttrLuaData(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		// Only a zero-argument New builds an instance. One or more arguments reach luaL_error,
		// which raises a Lua error, so the trailing return 0 is not reached.
		if (num == 0)
		{
			CSU1CS.CSPlayerAttrLuaData obj = new CSU1CS.CSPlayerAttrLuaData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSPlayerAttrLuaData.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type stored once in the static classType field.
		LuaScriptMgr.Push(L, CSU1CS_CSPlayerAttrLuaDataWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mDmgArmorEffMods(IntPtr L)
	{
		// Slot 1 is the object whose field is read. GetLuaObject may yield null. A non-null value
		// of another type would fail the cast with InvalidCastException before the null check.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)luaObject;
		if (csplayerAttrLuaData == null)
		{
			// The error text depends on what slot 1 held. A plain Lua table with no backing object
			// reports an unknown member, and any other type reports indexing a nil value.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDmgArmorEffMods on a nil value");
			}
		}
		// Reached only with a non-null object, because luaL_error raises an error and does not
		// return.
		LuaScriptMgr.PushObject(L, csplayerAttrLuaData.mDmgArmorEffMods);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mBeDmgArmorEffMods(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)luaObject;
		if (csplayerAttrLuaData == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBeDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBeDmgArmorEffMods on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, csplayerAttrLuaData.mBeDmgArmorEffMods);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clientPts(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)luaObject;
		if (csplayerAttrLuaData == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clientPts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clientPts on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, csplayerAttrLuaData.clientPts);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mDmgArmorEffMods(IntPtr L)
	{
		// Setters share the getter's null handling and error messages for the same field.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)luaObject;
		if (csplayerAttrLuaData == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDmgArmorEffMods on a nil value");
			}
		}
		// The new value comes from stack slot 3, and slot 2 is left unread. GetNetObject is asked
		// for a List<ArmorEffModOne>, and the cast fixes the field to that exact type.
		csplayerAttrLuaData.mDmgArmorEffMods = (System.Collections.Generic.List<CSU1CS.ArmorEffModOne>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<CSU1CS.ArmorEffModOne>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mBeDmgArmorEffMods(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)luaObject;
		if (csplayerAttrLuaData == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBeDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBeDmgArmorEffMods on a nil value");
			}
		}
		csplayerAttrLuaData.mBeDmgArmorEffMods = (System.Collections.Generic.List<CSU1CS.ArmorEffModOne>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<CSU1CS.ArmorEffModOne>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clientPts(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)luaObject;
		if (csplayerAttrLuaData == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clientPts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clientPts on a nil value");
			}
		}
		// This is the same slot-3 read as the other setters, but typed as List<CSPoint2D>. The
		// setter pushes nothing, hence the return of 0.
		csplayerAttrLuaData.clientPts = (System.Collections.Generic.List<CSPoint2D>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<CSPoint2D>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerAttr(IntPtr L)
	{
		// Two arguments counting self: a call like data:GetPlayerAttr(5) puts data in slot 1 and 5
		// in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		// GetNumber yields a double and the int cast truncates toward zero, so 3.9 becomes 3 and
		// -1.5 becomes -1 before the C# method sees it.
		int type = (int)LuaScriptMgr.GetNumber(L, 2);
		double playerAttr = csplayerAttrLuaData.GetPlayerAttr(type);
		// The double result is pushed as one Lua number, matching the return value of 1.
		LuaScriptMgr.Push(L, playerAttr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddClientPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		// Both coordinates stay doubles with no truncation, unlike the integer arguments
		// elsewhere. Call it as data:AddClientPoint(x, z).
		double xp = LuaScriptMgr.GetNumber(L, 2);
		double zp = LuaScriptMgr.GetNumber(L, 3);
		csplayerAttrLuaData.AddClientPoint(xp, zp);
		// Returns 0 because nothing is pushed, so the call yields no values in Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetHeroSkillCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		// Both position and count are truncated to int, so SetHeroSkillCount(2, 4.8) forwards
		// position 2 and count 4.
		int pos = (int)LuaScriptMgr.GetNumber(L, 2);
		int c = (int)LuaScriptMgr.GetNumber(L, 3);
		csplayerAttrLuaData.SetHeroSkillCount(pos, c);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int refreshPlayerAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		// Takes only self and returns nothing to Lua.
		csplayerAttrLuaData.refreshPlayerAttr();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasRune(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		int runeType = (int)LuaScriptMgr.GetNumber(L, 2);
		bool flag = csplayerAttrLuaData.HasRune(runeType);
		// The bool result is pushed as a Lua boolean.
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMiscVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		int type = (int)LuaScriptMgr.GetNumber(L, 2);
		double miscVal = csplayerAttrLuaData.GetMiscVal(type);
		LuaScriptMgr.Push(L, miscVal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddDmgArmorEffMods(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		// num and num2 go to AddDmgArmorEffMods in the order Lua supplied them, each truncated to
		// int.
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		int num2 = (int)LuaScriptMgr.GetNumber(L, 3);
		csplayerAttrLuaData.AddDmgArmorEffMods(num, num2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddBeDmgArmorEffMods(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		// Same shape as AddDmgArmorEffMods, but forwarding a seat ID and a position.
		int seatID = (int)LuaScriptMgr.GetNumber(L, 2);
		int botPos = (int)LuaScriptMgr.GetNumber(L, 3);
		csplayerAttrLuaData.AddBeDmgArmorEffMods(seatID, botPos);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalcDmgEffMods(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		int botPos = (int)LuaScriptMgr.GetNumber(L, 3);
		double num2 = csplayerAttrLuaData.CalcDmgEffMods(num, botPos);
		// Unlike the Add methods, the Calc variants push their double result and return 1.
		LuaScriptMgr.Push(L, num2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalcBeDmgEffMods(IntPtr L)
	{
		// Four arguments counting self: data:CalcBeDmgEffMods(a, b, c) fills slots 1 through 4,
		// and all three numbers are truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		int num2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int num3 = (int)LuaScriptMgr.GetNumber(L, 4);
		double num4 = csplayerAttrLuaData.CalcBeDmgEffMods(num, num2, num3);
		LuaScriptMgr.Push(L, num4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHeroSkillCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSPlayerAttrLuaData csplayerAttrLuaData = (CSU1CS.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerAttrLuaData");
		// Reads a position from slot 2 and pushes the int count, which reaches Lua as a number.
		int pos = (int)LuaScriptMgr.GetNumber(L, 2);
		int heroSkillCount = csplayerAttrLuaData.GetHeroSkillCount(pos);
		LuaScriptMgr.Push(L, heroSkillCount);
		return 1;
	}

	/// <summary>
	/// Initialized once, before the wrapper type's static members are first used; GetClassType
	/// pushes it.
	/// </summary>
	private static Type classType = typeof(CSU1CS.CSPlayerAttrLuaData);
}
