/*
 * Makes CSCInfoCheckData available to Lua as a value with two fields, checkIdx and checkString,
 * each readable and writable. New pushes default(CSCInfoCheckData) through PushValue, so a fresh
 * value starts with both fields at their defaults. Each setter changes a local taken from slot 1,
 * then stores it back with SetValueObject. The checker binding's SetCheckError and PopCheckInfo
 * pass these values between C# and Lua.
 */
using System;
using LuaInterface;

public class CSU1CS_CSCInfoCheckDataWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSU1CS_CSCInfoCheckData),
			new LuaMethod("GetClassType", GetClassType)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("checkIdx", get_checkIdx, set_checkIdx),
			new LuaField("checkString", get_checkString, set_checkString)
		};
		// Passes null as the base type, where the other bindings here pass a class type.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSCInfoCheckData", typeof(CSU1CS.CSCInfoCheckData), reg, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSCInfoCheckData(IntPtr L)
	{
		// CheckArgsCount with 0 makes New reject any argument.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaScriptMgr.PushValue(L, default(CSU1CS.CSCInfoCheckData));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, CSU1CS_CSCInfoCheckDataWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_checkIdx(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		// Same guard as in the other bindings: a table in slot 1 gets "unknown member name", and
		// anything else gets the nil-index message.
		if (luaobject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name checkIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index checkIdx on a nil value");
			}
		}
		CSU1CS.CSCInfoCheckData csCInfoCheckData = (CSU1CS.CSCInfoCheckData)luaobject;
		LuaScriptMgr.Push(L, csCInfoCheckData.checkIdx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_checkString(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaobject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name checkString");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index checkString on a nil value");
			}
		}
		CSU1CS.CSCInfoCheckData csCInfoCheckData = (CSU1CS.CSCInfoCheckData)luaobject;
		LuaScriptMgr.Push(L, csCInfoCheckData.checkString);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_checkIdx(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaobject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name checkIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index checkIdx on a nil value");
			}
		}
		CSU1CS.CSCInfoCheckData csCInfoCheckData = (CSU1CS.CSCInfoCheckData)luaobject;
		// The int cast truncates, so 4.9 from Lua stores 4. The value comes from slot 3.
		csCInfoCheckData.checkIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		// Writes the changed local back into slot 1, so the value Lua holds carries the new
		// checkIdx. The checkString setter does the same.
		LuaScriptMgr.SetValueObject(L, 1, csCInfoCheckData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_checkString(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		if (luaobject == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name checkString");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index checkString on a nil value");
			}
		}
		CSU1CS.CSCInfoCheckData csCInfoCheckData = (CSU1CS.CSCInfoCheckData)luaobject;
		// checkString is read with GetString from slot 3.
		csCInfoCheckData.checkString = LuaScriptMgr.GetString(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, csCInfoCheckData);
		return 0;
	}

	private static Type classType = typeof(CSU1CS.CSCInfoCheckData);
}
