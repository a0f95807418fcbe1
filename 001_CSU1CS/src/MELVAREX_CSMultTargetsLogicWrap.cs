/*
 * Makes MELVAREX.CSMultTargetsLogic callable from Lua. Register lists the callbacks and passes
 * them to LuaScriptMgr.RegisterLib under the dotted class name. Each callback reads the Lua stack,
 * with the instance at index 1. It calls the C# method, pushes any result and returns how many
 * values it pushed.
 */
using LuaInterface;

public class MELVAREX_CSMultTargetsLogicWrap
{
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetMultTargetsArray", GetMultTargetsArray),
			new LuaMethod("GetMultTargetsIDArray", GetMultTargetsIDArray),
			new LuaMethod("New", _CreateMELVAREX_CSMultTargetsLogic),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};
		// The fields array is empty, so this lib exposes no fields of its own; CSBUCBase is passed
		// as the base type.
		LuaScriptMgr.RegisterLib(L, "MELVAREX.CSMultTargetsLogic", typeof(MELVAREX.CSMultTargetsLogic), regs, fields, typeof(MELVAREX.CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMELVAREX_CSMultTargetsLogic(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// New accepts only a call with no arguments; any argument makes it report a Lua error.
		if (count == 0)
		{
			MELVAREX.CSMultTargetsLogic obj = new MELVAREX.CSMultTargetsLogic();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSMultTargetsLogic.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the Type cached in classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMultTargetsArray(System.IntPtr L)
	{
		// The single argument is the instance at index 1, as in obj:GetMultTargetsArray().
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMultTargetsLogic obj = (MELVAREX.CSMultTargetsLogic)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMultTargetsLogic");
		MELVAREX.CSBattleUnit[] o = obj.GetMultTargetsArray();
		// The whole array goes back as one value, hence the return of 1.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMultTargetsIDArray(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSMultTargetsLogic obj = (MELVAREX.CSMultTargetsLogic)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSMultTargetsLogic");
		int[] o = obj.GetMultTargetsIDArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Read by GetClassType.
	/// </summary>
	static System.Type classType = typeof(MELVAREX.CSMultTargetsLogic);
}
