/*
 * Binds CSU1CS.CSPlayerGameDBModifier to Lua. Register installs five id lookups plus New and
 * GetClassType under one dotted library name, with no fields. Each lookup follows the same path:
 * check for exactly two stack values, take the receiver from slot 1, truncate the Lua number in
 * slot 2 to an int, call the matching C# getter, and push its result back as one object.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes CSU1CS.CSPlayerGameDBModifier, a player's config rows, to Lua.
/// </summary>
public class CSU1CS_CSPlayerGameDBModifierWrap
{
	/// <summary>
	/// Held in a static field, so GetClassType hands scripts this one Type instance on every call.
	/// </summary>
	private static Type classType = typeof(CSU1CS.CSPlayerGameDBModifier);

	public static void Register(IntPtr L)
	{
		LuaMethod[] LuaMethodLoadDefaultArgs = new LuaMethod[]
		{
			new LuaMethod("GetUnitSDesc", new LuaCSFunction(GetUnitSDesc)),
			new LuaMethod("GetBuffSDesc", new LuaCSFunction(GetBuffSDesc)),
			new LuaMethod("GetSkillSDesc", new LuaCSFunction(GetSkillSDesc)),
			new LuaMethod("GetSkillStageDesc", new LuaCSFunction(GetSkillStageDesc)),
			new LuaMethod("GetSummonUnitSDesc", new LuaCSFunction(GetSummonUnitSDesc)),
			new LuaMethod("New", new LuaCSFunction(_CreateCSU1CS_CSPlayerGameDBModifier)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// An empty field table means scripts reach no data members of the modifier directly, only
		// the methods listed above.
		LuaField[] LuaFieldLoadDefaultArgs = new LuaField[0];

		// System.Object as the base type means no other wrapped class's members are inherited by
		// this Lua table.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSPlayerGameDBModifier", typeof(CSU1CS.CSPlayerGameDBModifier), LuaMethodLoadDefaultArgs, LuaFieldLoadDefaultArgs, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSU1CS_CSPlayerGameDBModifier(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// Only the zero-argument constructor is reachable; passing any argument to New raises a
		// Lua error instead.
		if (count == 0)
		{
			CSU1CS.CSPlayerGameDBModifier obj = new CSU1CS.CSPlayerGameDBModifier();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises into Lua and does not come back here, so this return exists only for
		// the compiler.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSPlayerGameDBModifier.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnitSDesc(IntPtr L)
	{
		// The count includes the colon-call receiver, so two means self plus one id.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSPlayerGameDBModifier obj = (CSU1CS.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerGameDBModifier");
		// The int cast truncates toward zero, so an id of 7.8 looks up row 7.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCUnitSDesc o = obj.GetUnitSDesc(arg0);
		// The description is pushed as an object reference rather than copied into a Lua table.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBuffSDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSPlayerGameDBModifier obj = (CSU1CS.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerGameDBModifier");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCBuffSDesc o = obj.GetBuffSDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSkillSDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSPlayerGameDBModifier obj = (CSU1CS.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerGameDBModifier");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillSDesc o = obj.GetSkillSDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSkillStageDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSPlayerGameDBModifier obj = (CSU1CS.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerGameDBModifier");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSCSkillStageDesc o = obj.GetSkillStageDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSummonUnitSDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSPlayerGameDBModifier obj = (CSU1CS.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSPlayerGameDBModifier");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// As in the other lookups, a call with a dot instead of a colon puts the id in slot 1 and
		// fails the self fetch above.
		CSCSummonUnitSDesc o = obj.GetSummonUnitSDesc(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
