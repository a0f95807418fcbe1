/*
 * Makes the static UITest calls available to Lua under the global name "UITest", with object as
 * the registered base type. Each wrapper reads its arguments from the Lua stack, calls UITest, and
 * returns how many values it pushed back. New raises a Lua error because UITest is a static class,
 * and GetClassType hands Lua the System.Type. A test is driven from Lua by calling startTest once,
 * then onUpdate each frame while polling isFinished, and finally endTest.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UITest: its methods.
/// </summary>
public class UITestWrap
{
	private static Type classType = typeof(UITest);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("startTest", startTest),
			new LuaMethod("onUpdate", onUpdate),
			new LuaMethod("isFinished", isFinished),
			new LuaMethod("endTest", endTest),
			new LuaMethod("New", _CreateUITest),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields are registered, so Lua cannot reach UITest's private counters.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UITest", typeof(UITest), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUITest(IntPtr L)
	{
		// luaL_error raises a Lua error, so calling UITest.New from Lua fails.
		LuaDLL.luaL_error(L, "UITest class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int startTest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Lua numbers arrive as doubles, and the int cast truncates toward zero, so 2.9 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		UITest.startTest(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The frame time is narrowed from a Lua double to a float.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		UITest.onUpdate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isFinished(IntPtr L)
	{
		// Called with a dot and no arguments, because there is no instance.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = UITest.isFinished();
		// Pushes one Lua boolean, which is why the wrapper returns 1.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int endTest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UITest.endTest();
		return 0;
	}
}
