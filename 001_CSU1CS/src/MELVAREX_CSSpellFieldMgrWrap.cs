/*
 * Exposes CSSpellFieldMgr to Lua. Register passes a name-to-callback table to
 * LuaScriptMgr.RegisterLib under "MELVAREX.CSSpellFieldMgr". Each instance callback checks the
 * stack size, reads the manager from slot 1, converts the other slots, calls the manager method,
 * and pushes any result. The returned int is the number of values pushed for the Lua caller.
 */
using System;
using System.Collections.Generic;
using MELVAREX;
using LuaInterface;

public class MELVAREX_CSSpellFieldMgrWrap
{
	/// <summary>
	/// Cached once and pushed as-is by GetClassType.
	/// </summary>
	private static Type classType = typeof(CSSpellFieldMgr);

	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("AddSpellField", new LuaCSFunction(MELVAREX_CSSpellFieldMgrWrap.AddSpellField)),
			new LuaMethod("GetSpellField", new LuaCSFunction(MELVAREX_CSSpellFieldMgrWrap.GetSpellField)),
			new LuaMethod("RemoveSpellField", new LuaCSFunction(MELVAREX_CSSpellFieldMgrWrap.RemoveSpellField)),
			new LuaMethod("Update", new LuaCSFunction(MELVAREX_CSSpellFieldMgrWrap.Update)),
			new LuaMethod("Clear", new LuaCSFunction(MELVAREX_CSSpellFieldMgrWrap.Clear)),
			new LuaMethod("GetSpellFiledInCircle", new LuaCSFunction(MELVAREX_CSSpellFieldMgrWrap.GetSpellFiledInCircle)),
			new LuaMethod("New", new LuaCSFunction(MELVAREX_CSSpellFieldMgrWrap._CreateMELVAREX_CSSpellFieldMgr)),
			new LuaMethod("GetClassType", new LuaCSFunction(MELVAREX_CSSpellFieldMgrWrap.GetClassType))
		};
		LuaField[] fields = new LuaField[0];
		// Here the base type is object, and as with the skill pool no fields are exposed.
		LuaScriptMgr.RegisterLib(L, "MELVAREX.CSSpellFieldMgr", typeof(CSSpellFieldMgr), array, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMELVAREX_CSSpellFieldMgr(IntPtr L)
	{
		// New accepts only an empty stack. Any argument leads to the error branch and 0 results.
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		if (num == 0)
		{
			CSSpellFieldMgr o = new CSSpellFieldMgr();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSSpellFieldMgr.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, MELVAREX_CSSpellFieldMgrWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddSpellField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSpellFieldMgr @object = (CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSpellFieldMgr");
		CSSpellfield spell = (CSSpellfield)LuaScriptMgr.GetNetObject(L, 2, typeof(CSSpellfield));
		// The int returned by AddSpellField is pushed back to Lua as a number.
		int num = @object.AddSpellField(spell);
		LuaScriptMgr.Push(L, num);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpellField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSpellFieldMgr @object = (CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSpellFieldMgr");
		// The Lua number is truncated toward zero, so 4.9 looks up field 4.
		int instID = (int)LuaScriptMgr.GetNumber(L, 2);
		CSSpellfield spellField = @object.GetSpellField(instID);
		LuaScriptMgr.PushObject(L, spellField);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveSpellField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSpellFieldMgr @object = (CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSpellFieldMgr");
		// Removal is void, so nothing is pushed and Lua gets no results.
		int field_id = (int)LuaScriptMgr.GetNumber(L, 2);
		@object.RemoveSpellField(field_id);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSSpellFieldMgr @object = (CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSpellFieldMgr");
		// The time value is passed to Update as a double without conversion.
		double now = LuaScriptMgr.GetNumber(L, 2);
		@object.Update(now);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSSpellFieldMgr @object = (CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSpellFieldMgr");
		@object.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSpellFiledInCircle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSSpellFieldMgr @object = (CSSpellFieldMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSSpellFieldMgr");
		// The origin is a C# CSPoint2D object from slot 2, and the radius stays a double.
		CSPoint2D origin = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		double queryRadius = LuaScriptMgr.GetNumber(L, 3);
		List<int> spellFiledInCircle = @object.GetSpellFiledInCircle(origin, queryRadius);
		// The list is pushed with PushObject as a single C# object. It is not converted element by
		// element here.
		LuaScriptMgr.PushObject(L, spellFiledInCircle);
		return 1;
	}
}
