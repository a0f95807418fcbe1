/*
 * Exposes CSBattleObj to Lua as four methods plus eleven fields. Seven of the fields have setters
 * (objType, Movement, BuffCtrl, AttrContainer, DamageTagContainer, playerIdx, cSharpID), and four
 * are read-only (netID, resID, csRamdom, mgr). New needs the CSGameObjMgr that the object is built
 * from. Once created, Lua calls OnUpdate with a number, reads position and player index, and
 * passes messages through SendMsg. Every field getter and setter repeats the same guard on slot 1
 * before it touches the object.
 */
using LuaInterface;

/// <summary>
/// This is the Lua binding for CSU1CS.CSBattleObj. Every entry point takes the Lua state, reads
/// its arguments from stack slots starting at 1, and returns the count of values it pushed.
/// </summary>
public class CSU1CS_CSBattleObjWrap
{
	public static void Register(System.IntPtr L)
	{
		// Names in this table are the names Lua calls. New maps to the constructor wrapper and
		// GetClassType maps to the Type push.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("GetCurPos", GetCurPos),
			new LuaMethod("GetPlayerIdx", GetPlayerIdx),
			new LuaMethod("SendMsg", SendMsg),
			new LuaMethod("New", _CreateCSU1CS_CSBattleObj),
			new LuaMethod("GetClassType", GetClassType)
		};
		// A null setter marks a field as read-only from Lua: netID, resID, csRamdom and mgr get
		// only a getter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("objType", get_objType, set_objType),
			new LuaField("Movement", get_Movement, set_Movement),
			new LuaField("BuffCtrl", get_BuffCtrl, set_BuffCtrl),
			new LuaField("AttrContainer", get_AttrContainer, set_AttrContainer),
			new LuaField("DamageTagContainer", get_DamageTagContainer, set_DamageTagContainer),
			new LuaField("playerIdx", get_playerIdx, set_playerIdx),
			new LuaField("cSharpID", get_cSharpID, set_cSharpID),
			new LuaField("netID", get_netID, null),
			new LuaField("resID", get_resID, null),
			new LuaField("csRamdom", get_csRamdom, null),
			new LuaField("mgr", get_mgr, null)
		};
		// Registers the table and fields under the name CSU1CS.CSBattleObj, with object as the
		// base type.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSBattleObj", typeof(CSU1CS.CSBattleObj), reg, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSBattleObj(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);
		// Exactly one argument is accepted: the CSGameObjMgr for the CSBattleObj constructor. No
		// argument, or two or more, reaches the luaL_error call below.
		if (count == 1)
		{
			// GetNetObject is given the expected type CSGameObjMgr for slot 1. The result is
			// handed straight to the constructor.
			CSU1CS.CSGameObjMgr arg0 = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObject(L, 1, typeof(CSU1CS.CSGameObjMgr));
			CSU1CS.CSBattleObj obj = new CSU1CS.CSBattleObj(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSBattleObj.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type from classType at the end of the class.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_objType(System.IntPtr L)
	{
		// Slot 1 holds the object whose field is read. GetLuaObject returns it as a plain object,
		// which the next line casts.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		// A null here means slot 1 gave no CSBattleObj. The error text tells two cases apart: a
		// Lua table in slot 1 gets "unknown member name", and anything else, such as nil, gets the
		// nil-index message. Every getter and setter below repeats this guard with its own field
		// name.
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name objType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index objType on a nil value");
			}
		}
		// objType is pushed with Push, as are playerIdx, cSharpID, netID and resID. The
		// object-valued fields go through PushObject instead.
		LuaScriptMgr.Push(L, luaField.objType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Movement(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Movement");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Movement on a nil value");
			}
		}
		// Movement goes out through PushObject, as do BuffCtrl, AttrContainer, DamageTagContainer,
		// csRamdom and mgr.
		LuaScriptMgr.PushObject(L, luaField.Movement);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BuffCtrl(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BuffCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BuffCtrl on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, luaField.BuffCtrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AttrContainer(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttrContainer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttrContainer on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, luaField.AttrContainer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DamageTagContainer(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DamageTagContainer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DamageTagContainer on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, luaField.DamageTagContainer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_playerIdx(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerIdx on a nil value");
			}
		}
		// playerIdx can be read here as a field, or through the GetPlayerIdx method further down,
		// which calls the object's own GetPlayerIdx.
		LuaScriptMgr.Push(L, luaField.playerIdx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cSharpID(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cSharpID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cSharpID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, luaField.cSharpID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_netID(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name netID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index netID on a nil value");
			}
		}
		// netID has no setter registered, so this getter is its only access path from Lua.
		LuaScriptMgr.Push(L, luaField.netID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resID(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resID on a nil value");
			}
		}
		// resID is read-only from Lua as well, and like netID is pushed with Push.
		LuaScriptMgr.Push(L, luaField.resID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_csRamdom(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name csRamdom");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index csRamdom on a nil value");
			}
		}
		// csRamdom is read-only from Lua and is pushed as an object.
		LuaScriptMgr.PushObject(L, luaField.csRamdom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mgr(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mgr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mgr on a nil value");
			}
		}
		// mgr is read-only from Lua.
		LuaScriptMgr.PushObject(L, luaField.mgr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_objType(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name objType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index objType on a nil value");
			}
		}
		// The new value comes from slot 3, and slot 2 is never read. The int cast truncates toward
		// zero, so assigning 3.7 from Lua stores 3 and -2.5 stores -2.
		luaField.objType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Movement(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Movement");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Movement on a nil value");
			}
		}
		// GetNetObject is given the expected type CSMovement for the slot-3 value. BuffCtrl,
		// AttrContainer and DamageTagContainer are set the same way, each with its own type.
		luaField.Movement = (CSU1CS.CSMovement)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSMovement));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BuffCtrl(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BuffCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BuffCtrl on a nil value");
			}
		}
		luaField.BuffCtrl = (CSU1CS.CSBuffCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSBuffCtrl));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AttrContainer(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttrContainer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttrContainer on a nil value");
			}
		}
		luaField.AttrContainer = (CSU1CS.CSAttrContainer)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSAttrContainer));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_DamageTagContainer(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DamageTagContainer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DamageTagContainer on a nil value");
			}
		}
		luaField.DamageTagContainer = (CSU1CS.CSDamageTagContainer)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSDamageTagContainer));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_playerIdx(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerIdx on a nil value");
			}
		}
		// Same slot-3 read and int truncation as objType.
		luaField.playerIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cSharpID(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleObj luaField = (CSU1CS.CSBattleObj)obj;
		if (luaField == null)
		{
			LuaTypes lt = LuaDLL.lua_type_32(L, 1);
			if (lt == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cSharpID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cSharpID on a nil value");
			}
		}
		// cSharpID is the last writable field. It uses the same slot-3 read and int truncation.
		luaField.cSharpID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(System.IntPtr L)
	{
		// Two slots: the CSBattleObj as self, then the number for OnUpdate.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleObj obj = (CSU1CS.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleObj");
		// Kept as a double with no cast, so a fractional value such as 0.016 reaches OnUpdate
		// unchanged.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.OnUpdate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCurPos(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleObj obj = (CSU1CS.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleObj");
		CSPoint2D o = obj.GetCurPos();
		// The CSPoint2D result is pushed with PushValue, unlike the int results in this class,
		// which use Push.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerIdx(System.IntPtr L)
	{
		// Only self is expected. The int from GetPlayerIdx is pushed as a Lua number.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleObj obj = (CSU1CS.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleObj");
		int o = obj.GetPlayerIdx();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendMsg(System.IntPtr L)
	{
		// Three slots: self, an int from slot 2 (truncated like the other int reads), and slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBattleObj obj = (CSU1CS.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleObj");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// GetVarObject reads slot 3 without a target type, so whatever Lua passes there reaches
		// SendMsg as an object.
		object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		obj.SendMsg(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Read only by GetClassType. Its position after the methods does not matter, because static
	/// initializers run before the class is first used.
	/// </summary>
	private static System.Type classType = typeof(CSU1CS.CSBattleObj);
}
