/*
 * Exposes a CSU1CS.CSSpellFieldMgr object to Lua scripts: Register binds each Lua-visible name to
 * a static callback, and each callback checks the argument count, takes the instance from slot 1,
 * converts the other arguments, calls the manager, and pushes any result. Spell fields are added
 * as objects and then addressed by the int that AddSpellField returns, which GetSpellField and
 * RemoveSpellField take.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class CSU1CS_CSSpellFieldMgrWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("AddSpellField", AddSpellField),
			new LuaMethod("GetSpellField", GetSpellField),
			new LuaMethod("RemoveSpellField", RemoveSpellField),
			new LuaMethod("Update", Update),
			new LuaMethod("Clear", Clear),
			new LuaMethod("GetSpellFiledInCircle", GetSpellFiledInCircle),
			new LuaMethod("New", _CreateCSU1CS_CSSpellFieldMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[0];

		// typeof(object) is given as the parent type, unlike the skill pool wrapper which names
		// CSBUCBase.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSSpellFieldMgr", typeof(CSU1CS.CSSpellFieldMgr), reg, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSSpellFieldMgr(IntPtr L)
	{
		// New accepts only a call with no arguments; any other count raises a Lua error below.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSU1CS.CSSpellFieldMgr obj = new CSU1CS.CSSpellFieldMgr();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSSpellFieldMgr.New");
			return 0;
		}
	}

	private static Type classType = typeof(CSU1CS.CSSpellFieldMgr);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSpellField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSpellFieldMgr obj = (CSU1CS.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSpellFieldMgr");
		// The argument must be a CSSpellfield object; the int that AddSpellField returns is pushed
		// back to the script.
		CSU1CS.CSSpellfield arg0 = (CSU1CS.CSSpellfield)LuaScriptMgr.GetNetObject(L, 2, typeof(CSU1CS.CSSpellfield));
		int o = obj.AddSpellField(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpellField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSpellFieldMgr obj = (CSU1CS.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSpellFieldMgr");
		// The identifier is truncated from the Lua number, so 4.7 looks up 4.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSSpellfield o = obj.GetSpellField(arg0);
		// The field is pushed as an object reference, using PushObject rather than Push.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveSpellField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSpellFieldMgr obj = (CSU1CS.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSpellFieldMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveSpellField(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSSpellFieldMgr obj = (CSU1CS.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSpellFieldMgr");
		// The update argument stays a double; nothing is truncated.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.Update(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSSpellFieldMgr obj = (CSU1CS.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSpellFieldMgr");
		obj.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpellFiledInCircle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSSpellFieldMgr obj = (CSU1CS.CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSSpellFieldMgr");
		// The centre is a CSPoint2D object and the radius a double; the resulting List<int> is
		// pushed as an object with PushObject.
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		List<int> o = obj.GetSpellFiledInCircle(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
