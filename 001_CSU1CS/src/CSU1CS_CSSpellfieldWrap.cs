/*
 * Binds CSU1CS.CSSpellfield to Lua with CSBattleObj registered as its base type, exposing three
 * instance methods, a constructor and seven read-write fields. Field getters take the spellfield
 * at index 1 and push the member. Setters read the new value from index 3, following the object,
 * name, value layout of a Lua assignment. Getters and setters share one guard: if index 1 does not
 * resolve to a spellfield, they raise an error whose text depends on whether that slot is a table.
 * Methods check the exact argument count, object slot included, before converting anything.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Exposes CSU1CS.CSSpellfield to Lua as a library of that name; every callback reads its
/// arguments from the Lua stack and returns how many values it pushed back.
/// </summary>
public class CSU1CS_CSSpellfieldWrap
{
	private static Type classType = typeof(CSU1CS.CSSpellfield);

	public static void Register(IntPtr L)
	{
		// Slots are filled by index, so adding a method means raising the array size as well as
		// adding the assignment; a slot left unassigned stays null.
		LuaMethod[] array = new LuaMethod[5];
		array[0] = new LuaMethod("Clear", Clear);
		array[1] = new LuaMethod("SetID", SetID);
		array[2] = new LuaMethod("OnUpdate", OnUpdate);
		array[3] = new LuaMethod("New", _CreateCSU1CS_CSSpellfield);
		array[4] = new LuaMethod("GetClassType", GetClassType);
		LuaMethod[] regs = array;
		LuaField[] array2 = new LuaField[7];
		array2[0] = new LuaField("isActive", get_isActive, set_isActive);
		array2[1] = new LuaField("TeamIdx", get_TeamIdx, set_TeamIdx);
		array2[2] = new LuaField("buffToBeAdd", get_buffToBeAdd, set_buffToBeAdd);
		array2[3] = new LuaField("owner", get_owner, set_owner);
		array2[4] = new LuaField("id", get_id, set_id);
		array2[5] = new LuaField("mainBuffID", get_mainBuffID, set_mainBuffID);
		array2[6] = new LuaField("skillID", get_skillID, set_skillID);
		LuaField[] fields = array2;
		// The last argument names CSBattleObj as the base type, where the CSCLog and CSLuaUtil
		// bindings use object.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSSpellfield", typeof(CSU1CS.CSSpellfield), regs, fields, typeof(CSU1CS.CSBattleObj));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSSpellfield(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		// Exactly eight arguments in a dot call; any other count, including the ninth value a
		// colon call would add, falls through to the error.
		if (num == 8)
		{
			// Arguments are taken strictly by position: owner, position, mainBuffID, beginPos,
			// beginTime, buffLeft, buffRight and buffID. Most are plain ints, so two swapped
			// values in a script would not be caught here.
			CSU1CS.CSBattleUnit owner = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 1, typeof(CSU1CS.CSBattleUnit));
			CSPoint2D position = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
			int mainBuffID = (int)LuaScriptMgr.GetNumber(L, 3);
			CSPoint2D beginPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 4, typeof(CSPoint2D));
			// beginTime keeps its fractional part as a double, while the other numeric arguments
			// are truncated to int.
			double beginTime = LuaScriptMgr.GetNumber(L, 5);
			int buffLeft = (int)LuaScriptMgr.GetNumber(L, 6);
			int buffRight = (int)LuaScriptMgr.GetNumber(L, 7);
			int buffID = (int)LuaScriptMgr.GetNumber(L, 8);
			CSU1CS.CSSpellfield obj = new CSU1CS.CSSpellfield(owner, position, mainBuffID, beginPos, beginTime, buffLeft, buffRight, buffID);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSSpellfield.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isActive(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		// A table at index 1 reports an unknown member, and anything else gets the nil-index
		// message; luaL_error does not return normally, so the push below runs only for a real
		// spellfield.
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isActive on a nil value");
			}
		}
		// isActive goes back as a Lua boolean.
		LuaScriptMgr.Push(L, cSSpellfield.isActive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TeamIdx(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamIdx on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cSSpellfield.TeamIdx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_buffToBeAdd(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name buffToBeAdd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index buffToBeAdd on a nil value");
			}
		}
		// buffToBeAdd and owner are pushed with PushObject, while the scalar fields use Push.
		LuaScriptMgr.PushObject(L, cSSpellfield.buffToBeAdd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_owner(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name owner");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index owner on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, cSSpellfield.owner);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cSSpellfield.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mainBuffID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainBuffID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainBuffID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cSSpellfield.mainBuffID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skillID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cSSpellfield.skillID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isActive(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isActive on a nil value");
			}
		}
		// The new value comes from index 3, after the object and the member name.
		cSSpellfield.isActive = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TeamIdx(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TeamIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TeamIdx on a nil value");
			}
		}
		// The cast truncates toward zero, so assigning 1.9 stores 1 and -0.5 stores 0.
		cSSpellfield.TeamIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_buffToBeAdd(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name buffToBeAdd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index buffToBeAdd on a nil value");
			}
		}
		// The value must be a wrapped List<int>; GetNetObject is given that type to fetch it from
		// index 3.
		cSSpellfield.buffToBeAdd = (List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<int>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_owner(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name owner");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index owner on a nil value");
			}
		}
		// The owner must be a wrapped CSBattleUnit, the same type the constructor takes for its
		// first argument.
		cSSpellfield.owner = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSBattleUnit));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		// This writes the field directly and does not go through the SetID method, which is
		// exposed as a separate call below.
		cSSpellfield.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mainBuffID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainBuffID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainBuffID on a nil value");
			}
		}
		cSSpellfield.mainBuffID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skillID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)luaObject;
		if (cSSpellfield == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillID on a nil value");
			}
		}
		cSSpellfield.skillID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		// Only the spellfield itself is expected; Clear takes no further arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSpellfield");
		cSSpellfield.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSpellfield");
		// Two slots: the spellfield and the new id, truncated to int before SetID is called.
		int iD = (int)LuaScriptMgr.GetNumber(L, 2);
		cSSpellfield.SetID(iD);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSpellfield cSSpellfield = (CSU1CS.CSSpellfield)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSpellfield");
		// dt is passed as a double without truncation, so a frame step of 0.033 reaches OnUpdate
		// unchanged.
		double dt = LuaScriptMgr.GetNumber(L, 2);
		cSSpellfield.OnUpdate(dt);
		return 0;
	}
}
