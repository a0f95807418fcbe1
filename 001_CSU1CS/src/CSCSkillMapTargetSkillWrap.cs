/*
 * Makes the CSCSkillMapTargetSkill row usable from Lua through New, GetClassType and four int
 * fields: type, target_skill, param1 and param2. All four setters apply the same (int) cast to the
 * number in slot 3, and all four getters push the field and report one result. Arrays of this row
 * are what CSCSkillMapDescWrap reads into target_skills.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCSkillMapTargetSkill: New and a getter and setter per field.
/// </summary>
public class CSCSkillMapTargetSkillWrap
{
	/// <summary>
	/// Type handed to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(CSCSkillMapTargetSkill);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCSkillMapTargetSkill)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("type", new LuaCSFunction(get_type), new LuaCSFunction(set_type)),
			new LuaField("target_skill", new LuaCSFunction(get_target_skill), new LuaCSFunction(set_target_skill)),
			new LuaField("param1", new LuaCSFunction(get_param1), new LuaCSFunction(set_param1)),
			new LuaField("param2", new LuaCSFunction(get_param2), new LuaCSFunction(set_param2)),
		};

		// Registered with System.Object as the base type, like the other row bindings.
		LuaScriptMgr.RegisterLib(L, "CSCSkillMapTargetSkill", typeof(CSCSkillMapTargetSkill), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// New takes no arguments, so a script creates the row first and then assigns fields one by
	/// one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCSkillMapTargetSkill(IntPtr L)
	{
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCSkillMapTargetSkill());
			return 1;
		}

		// Raised when New receives one or more arguments.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillMapTargetSkill.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_type(IntPtr L)
	{
		// The Lua key type is an ordinary field name that reads the C# member called type on the
		// row.
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapTargetSkill");
		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_type(IntPtr L)
	{
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapTargetSkill");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_skill(IntPtr L)
	{
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapTargetSkill");
		// target_skill is pushed as the int stored by its setter.
		LuaScriptMgr.Push(L, obj.target_skill);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_skill(IntPtr L)
	{
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapTargetSkill");
		// target_skill is truncated to an int, so 1001.9 stores 1001.
		obj.target_skill = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param1(IntPtr L)
	{
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapTargetSkill");
		LuaScriptMgr.Push(L, obj.param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param1(IntPtr L)
	{
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapTargetSkill");
		// param1 uses the truncating cast, which rounds negative inputs toward zero, so -1.5
		// stores -1.
		obj.param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param2(IntPtr L)
	{
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapTargetSkill");
		LuaScriptMgr.Push(L, obj.param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param2(IntPtr L)
	{
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapTargetSkill");
		// param2 is handled exactly as param1.
		obj.param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
