/*
 * Makes WELLANOAutoTestMgr available to Lua with object as its base type. Unlike the static
 * bindings, New constructs a manager. AddTestCase and OnUpdate are then called on that instance:
 * cases are queued first, and OnUpdate is driven each frame to run them.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WELLANOAutoTestMgr: its methods.
/// </summary>
public class WELLANOAutoTestMgrWrap
{
	private static Type classType = typeof(WELLANOAutoTestMgr);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("AddTestCase", AddTestCase),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("New", _CreateWELLANOAutoTestMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WELLANOAutoTestMgr", typeof(WELLANOAutoTestMgr), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELLANOAutoTestMgr(IntPtr L)
	{
		// New takes no arguments and pushes a fresh manager, so each call gets its own empty
		// queue.
		LuaScriptMgr.CheckArgsCount(L, 0);
		WELLANOAutoTestMgr o = new WELLANOAutoTestMgr();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddTestCase(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is the manager itself, because the method is called with a colon. Slot 2 holds
		// the test case.
		WELLANOAutoTestMgr obj = (WELLANOAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELLANOAutoTestMgr");
		// The case is read as a .NET object of type WELLANOTestCaseBase.
		WELLANOTestCaseBase arg0 = (WELLANOTestCaseBase)LuaScriptMgr.GetNetObject(L, 2, typeof(WELLANOTestCaseBase));
		obj.AddTestCase(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The instance is read from slot 1 and the frame time from slot 2.
		WELLANOAutoTestMgr obj = (WELLANOAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELLANOAutoTestMgr");
		// The Lua double is narrowed to a float before it is added to the case's PassedTime.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.OnUpdate(arg0);
		return 0;
	}
}
