/*
 * Binds GSPathFindTestAgent to Lua as a plain object type, with nine entries in its method table
 * and two fields. ClearMapBlockData, SetMapBlockData, DrawLine and DrawBlock act on an instance:
 * they take the agent in slot 1 and convert the remaining Lua numbers to int or float before
 * forwarding. removePathData, SetDebugPathData and getPathIdx are static and read their arguments
 * starting at slot 1. isShowGidBlock and pathFinder are static members of the agent class, so
 * their accessors read or write one shared value whichever agent Lua uses.
 */
using LuaInterface;

public class GSPathFindTestAgentWrap
{
	public GSPathFindTestAgentWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ClearMapBlockData", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.ClearMapBlockData),
			new LuaMethod("SetMapBlockData", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.SetMapBlockData),
			new LuaMethod("removePathData", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.removePathData),
			new LuaMethod("SetDebugPathData", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.SetDebugPathData),
			new LuaMethod("DrawLine", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.DrawLine),
			new LuaMethod("DrawBlock", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.DrawBlock),
			new LuaMethod("getPathIdx", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.getPathIdx),
			new LuaMethod("New", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap._CreateGSPathFindTestAgent),
			new LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.GetClassType)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isShowGidBlock", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.get_isShowGidBlock, (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.set_isShowGidBlock),
			new LuaField("pathFinder", (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.get_pathFinder, (LuaInterface.LuaCSFunction)GSPathFindTestAgentWrap.set_pathFinder)
		};
		LuaScriptMgr.RegisterLib(L, "GSPathFindTestAgent", typeof(GSPathFindTestAgent), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGSPathFindTestAgent(System.IntPtr L)
	{
		int result;
		// lua_gettop gives the number of arguments, and only an empty call is accepted; New(5)
		// sees 1 and raises an error instead of constructing.
		int num = LuaDLL.lua_gettop_32(L);
		if (num == 0)
		{
			GSPathFindTestAgent o = new GSPathFindTestAgent();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GSPathFindTestAgent.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, GSPathFindTestAgentWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isShowGidBlock(System.IntPtr L)
	{
		// isShowGidBlock is static, so the getter ignores the stack and pushes the one shared
		// value.
		LuaScriptMgr.Push(L, GSPathFindTestAgent.isShowGidBlock);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_pathFinder(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, GSPathFindTestAgent.pathFinder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isShowGidBlock(System.IntPtr L)
	{
		// Slot 3 holds the assigned value. Slot 1 is never read because the field is static, so
		// setting it through any agent changes it for all of them.
		GSPathFindTestAgent.isShowGidBlock = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_pathFinder(System.IntPtr L)
	{
		// GetNetObject reads slot 3 with PathFinder as the expected type and stores it in the
		// shared static field.
		GSPathFindTestAgent.pathFinder = (CSU1CS.PathFinder)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.PathFinder));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearMapBlockData(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSPathFindTestAgent gSPathFindTestAgent = (GSPathFindTestAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSPathFindTestAgent");
		gSPathFindTestAgent.ClearMapBlockData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetMapBlockData(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		GSPathFindTestAgent gSPathFindTestAgent = (GSPathFindTestAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSPathFindTestAgent");
		// Lua numbers arrive as doubles, and the int cast truncates toward zero, so 3.9 becomes 3
		// and -1.5 becomes -1.
		int x = (int)LuaScriptMgr.GetNumber(L, 2);
		int y = (int)LuaScriptMgr.GetNumber(L, 3);
		int value = (int)LuaScriptMgr.GetNumber(L, 4);
		gSPathFindTestAgent.SetMapBlockData(x, y, value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int removePathData(System.IntPtr L)
	{
		// This is a static method, so the key is in slot 1; a colon call adds a self argument and
		// fails the count of 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int key = (int)LuaScriptMgr.GetNumber(L, 1);
		GSPathFindTestAgent.removePathData(key);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetDebugPathData(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		bool flag = LuaScriptMgr.GetBoolean(L, 1);
		// The two coordinates are narrowed from double to float before the static call.
		float x = (float)LuaScriptMgr.GetNumber(L, 2);
		float z = (float)LuaScriptMgr.GetNumber(L, 3);
		GSPathFindTestAgent.SetDebugPathData(flag, x, z);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DrawLine(System.IntPtr L)
	{
		// The call needs nine slots, read in this order: the agent, then four ints (index, two
		// point indices, a_golor), then the X and Z of two world points.
		LuaScriptMgr.CheckArgsCount(L, 9);
		GSPathFindTestAgent gSPathFindTestAgent = (GSPathFindTestAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSPathFindTestAgent");
		int a_Idx = (int)LuaScriptMgr.GetNumber(L, 2);
		int a_PtA_idx = (int)LuaScriptMgr.GetNumber(L, 3);
		int a_PtB_idx = (int)LuaScriptMgr.GetNumber(L, 4);
		int a_golor = (int)LuaScriptMgr.GetNumber(L, 5);
		float w_A_X = (float)LuaScriptMgr.GetNumber(L, 6);
		float w_A_Z = (float)LuaScriptMgr.GetNumber(L, 7);
		float w_B_X = (float)LuaScriptMgr.GetNumber(L, 8);
		float w_B_Z = (float)LuaScriptMgr.GetNumber(L, 9);
		gSPathFindTestAgent.DrawLine(a_Idx, a_PtA_idx, a_PtB_idx, a_golor, w_A_X, w_A_Z, w_B_X, w_B_Z);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DrawBlock(System.IntPtr L)
	{
		// The call needs six slots: the agent, idx and golor as ints, then x, y and z as floats.
		LuaScriptMgr.CheckArgsCount(L, 6);
		GSPathFindTestAgent gSPathFindTestAgent = (GSPathFindTestAgent)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSPathFindTestAgent");
		int idx = (int)LuaScriptMgr.GetNumber(L, 2);
		int golor = (int)LuaScriptMgr.GetNumber(L, 3);
		float x = (float)LuaScriptMgr.GetNumber(L, 4);
		float y = (float)LuaScriptMgr.GetNumber(L, 5);
		float z = (float)LuaScriptMgr.GetNumber(L, 6);
		gSPathFindTestAgent.DrawBlock(idx, golor, x, y, z);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getPathIdx(System.IntPtr L)
	{
		// Zero arguments are required, so getPathIdx must be called with a dot; a colon call
		// passes one argument and fails the check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = GSPathFindTestAgent.getPathIdx();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	private static System.Type classType = typeof(GSPathFindTestAgent);
}
