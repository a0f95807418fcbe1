/*
 * Binds CSCSkillMapDesc for Lua with New, GetClassType and two fields: an int id and
 * target_skills, an array of CSCSkillMapTargetSkill rows whose own binding is
 * CSCSkillMapTargetSkillWrap. Accessors take the row from stack slot 1. Getters return one result,
 * and setters read slot 3 and return none.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCSkillMapDesc: New and a getter and setter per field.
/// </summary>
public class CSCSkillMapDescWrap
{
	private static Type classType = typeof(CSCSkillMapDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCSkillMapDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("target_skills", new LuaCSFunction(get_target_skills), new LuaCSFunction(set_target_skills)),
		};

		// The library name matches the string used by both accessors' GetNetObjectSelf calls.
		LuaScriptMgr.RegisterLib(L, "CSCSkillMapDesc", typeof(CSCSkillMapDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Only a zero-argument New succeeds; any argument leads to the error below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCSkillMapDesc(IntPtr L)
	{
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCSkillMapDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillMapDesc.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		CSCSkillMapDesc obj = (CSCSkillMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCSkillMapDesc obj = (CSCSkillMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_skills(IntPtr L)
	{
		CSCSkillMapDesc obj = (CSCSkillMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapDesc");
		// The whole target_skills array is pushed as one result.
		LuaScriptMgr.PushArray(L, obj.target_skills);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_skills(IntPtr L)
	{
		CSCSkillMapDesc obj = (CSCSkillMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapDesc");
		// Slot 3 is converted to a CSCSkillMapTargetSkill array that replaces the old one. Its
		// elements are rows of the type that CSCSkillMapTargetSkillWrap exposes.
		obj.target_skills = LuaScriptMgr.GetArrayObject<CSCSkillMapTargetSkill>(L, 3);
		return 0;
	}
}
