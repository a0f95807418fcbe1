/*
 * Exposes MELVAREX.CSAI to Lua as "MELVAREX.CSAI" with a no-argument constructor and three methods
 * for reading the root node ID, rebuilding the tree for an AI type and stepping it. Register must
 * run before any script uses the type. Each callback reads its receiver from stack slot 1 and
 * forwards the call to the C# object.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for MELVAREX.CSAI, the unit AI that owns a behaviour tree.
/// </summary>
public class MELVAREX_CSAIWrap
{
	/// <summary>
	/// Builds the name-to-callback table that RegisterLib attaches to the Lua type.
	/// </summary>
	public static void Register(IntPtr L)
	{
        LuaMethod[] reg = new LuaMethod[]
        {
            new LuaMethod("GetRootNodeID", GetRootNodeID),
            new LuaMethod("ReBuildBehaviorTreeWithAiType", ReBuildBehaviorTreeWithAiType),
            new LuaMethod("UpdateBTTree", UpdateBTTree),
            new LuaMethod("New", _CreateMELVAREX_CSAI),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaField[] fields = new LuaField[]
        {
        };

        // Registering MELVAREX.CSBUCBase as the base lets Lua reach base-class members through a
        // CSAI object. No fields are exposed here.
        LuaScriptMgr.RegisterLib(L, "MELVAREX.CSAI", typeof(MELVAREX.CSAI), reg, fields, typeof(MELVAREX.CSBUCBase));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateMELVAREX_CSAI(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

        // Only New() with no arguments is accepted; any argument raises a Lua error. The new
        // object goes back through PushObject rather than PushValue.
        if (count == 0)
        {
            MELVAREX.CSAI obj = new MELVAREX.CSAI();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSAI.New");
            return 0;
        }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetRootNodeID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSAI obj = (MELVAREX.CSAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSAI");
		int o = obj.GetRootNodeID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReBuildBehaviorTreeWithAiType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSAI obj = (MELVAREX.CSAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSAI");
		// The Lua number is truncated by the int cast, so 2.7 becomes AI type 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ReBuildBehaviorTreeWithAiType(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UpdateBTTree(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSAI obj = (MELVAREX.CSAI)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSAI");
		// Neither this call nor the rebuild pushes a result, so both return 0 to Lua.
		obj.UpdateBTTree();
		return 0;
	}

	/// <summary>
	/// Pushed by GetClassType so Lua can get the CSAI Type.
	/// </summary>
	private static Type classType = typeof(MELVAREX.CSAI);
}
