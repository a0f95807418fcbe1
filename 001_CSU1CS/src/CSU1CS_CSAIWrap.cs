/*
 * Binds CSU1CS.CSAI to Lua. Register lists five callbacks under that name. Each callback reads its
 * arguments from the Lua stack, where slot 1 holds the target object, calls the matching method,
 * and returns how many values it pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes CSU1CS.CSAI to Lua under the name CSU1CS.CSAI with CSU1CS.CSBUCBase as its base.
/// </summary>
public class CSU1CS_CSAIWrap
{
	private static Type classType = typeof(CSU1CS.CSAI);

	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[5];
		array[0] = new LuaMethod("GetRootNodeID", GetRootNodeID);
		array[1] = new LuaMethod("ReBuildBehaviorTreeWithAiType", ReBuildBehaviorTreeWithAiType);
		array[2] = new LuaMethod("UpdateBTTree", UpdateBTTree);
		array[3] = new LuaMethod("New", _CreateCSU1CS_CSAI);
		array[4] = new LuaMethod("GetClassType", GetClassType);
		LuaMethod[] regs = array;
		// No fields are exposed.
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSAI", typeof(CSU1CS.CSAI), regs, fields, typeof(CSU1CS.CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSU1CS_CSAI(IntPtr L)
	{
		// New accepts only an empty stack: New() pushes a fresh object, while New(1) raises a Lua
		// error.
		int num = LuaDLL.lua_gettop_32(L);
		if (num == 0)
		{
			CSU1CS.CSAI obj = new CSU1CS.CSAI();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSAI.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRootNodeID(IntPtr L)
	{
		// The single argument is the object itself, so a dot call without self fails this count
		// check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSAI cSAI = (CSU1CS.CSAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAI");
		int rootNodeID = cSAI.GetRootNodeID();
		LuaScriptMgr.Push(L, rootNodeID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReBuildBehaviorTreeWithAiType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSAI cSAI = (CSU1CS.CSAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAI");
		// Lua numbers arrive as doubles, and the cast truncates toward zero, so 2.7 becomes 2.
		int type = (int)LuaScriptMgr.GetNumber(L, 2);
		cSAI.ReBuildBehaviorTreeWithAiType(type);
		// Returning 0 tells Lua nothing was pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateBTTree(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSAI cSAI = (CSU1CS.CSAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAI");
		cSAI.UpdateBTTree();
		return 0;
	}
}
