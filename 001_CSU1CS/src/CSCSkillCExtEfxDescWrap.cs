/*
 * Gives Lua scripts the CSCSkillCExtEfxDesc row through New, GetClassType and five fields, each
 * backed by a static accessor that reads the row from stack slot 1. Getters push one value and
 * return 1; setters take the value in slot 3 and return 0. The ext_efxs field holds an array of
 * CSCExtEfxOne objects and uses the array helpers instead of Push and GetNumber.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCSkillCExtEfxDesc: New and a getter and setter per field.
/// </summary>
public class CSCSkillCExtEfxDescWrap
{
	/// <summary>
	/// Type pushed by GetClassType.
	/// </summary>
	private static Type classType = typeof(CSCSkillCExtEfxDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCSkillCExtEfxDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("efx_prefix", new LuaCSFunction(get_efx_prefix), new LuaCSFunction(set_efx_prefix)),
			new LuaField("ext_efxs_count", new LuaCSFunction(get_ext_efxs_count), new LuaCSFunction(set_ext_efxs_count)),
			new LuaField("random_type", new LuaCSFunction(get_random_type), new LuaCSFunction(set_random_type)),
			new LuaField("ext_efxs", new LuaCSFunction(get_ext_efxs), new LuaCSFunction(set_ext_efxs)),
		};

		// Uses the same library name string as the GetNetObjectSelf calls below.
		LuaScriptMgr.RegisterLib(L, "CSCSkillCExtEfxDesc", typeof(CSCSkillCExtEfxDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// New accepts zero arguments only. A call like New(x) raises the Lua error below rather than
	/// ignoring x.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCSkillCExtEfxDesc(IntPtr L)
	{
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCSkillCExtEfxDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillCExtEfxDesc.New");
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
		CSCSkillCExtEfxDesc obj = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCExtEfxDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCSkillCExtEfxDesc obj = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCExtEfxDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_efx_prefix(IntPtr L)
	{
		CSCSkillCExtEfxDesc obj = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCExtEfxDesc");
		LuaScriptMgr.Push(L, obj.efx_prefix);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_efx_prefix(IntPtr L)
	{
		CSCSkillCExtEfxDesc obj = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCExtEfxDesc");
		// efx_prefix is read from slot 3 as a string.
		obj.efx_prefix = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ext_efxs_count(IntPtr L)
	{
		CSCSkillCExtEfxDesc obj = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCExtEfxDesc");
		LuaScriptMgr.Push(L, obj.ext_efxs_count);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ext_efxs_count(IntPtr L)
	{
		CSCSkillCExtEfxDesc obj = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCExtEfxDesc");
		// The count is set on its own. Neither this setter nor set_ext_efxs touches the other
		// field, so the count and the array length can disagree unless a script writes both.
		obj.ext_efxs_count = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_random_type(IntPtr L)
	{
		CSCSkillCExtEfxDesc obj = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCExtEfxDesc");
		LuaScriptMgr.Push(L, obj.random_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_random_type(IntPtr L)
	{
		CSCSkillCExtEfxDesc obj = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCExtEfxDesc");
		// The (int) cast truncates, so 2.5 stores 2.
		obj.random_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ext_efxs(IntPtr L)
	{
		CSCSkillCExtEfxDesc obj = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCExtEfxDesc");
		// The CSCExtEfxOne array goes to Lua as one value through PushArray.
		LuaScriptMgr.PushArray(L, obj.ext_efxs);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ext_efxs(IntPtr L)
	{
		CSCSkillCExtEfxDesc obj = (CSCSkillCExtEfxDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillCExtEfxDesc");
		// GetArrayObject<CSCExtEfxOne> builds the array from slot 3, and the result replaces
		// ext_efxs entirely without updating ext_efxs_count.
		obj.ext_efxs = LuaScriptMgr.GetArrayObject<CSCExtEfxOne>(L, 3);
		return 0;
	}
}
