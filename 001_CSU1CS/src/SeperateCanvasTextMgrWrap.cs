/*
 * Exposes the static SeperateCanvasTextMgr to Lua. It registers OnGameRestart, New and
 * GetClassType, with an empty field table and object as the base type, since the class is not a
 * component.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for SeperateCanvasTextMgr: its methods.
/// </summary>
public class SeperateCanvasTextMgrWrap
{
	private static Type classType = typeof(SeperateCanvasTextMgr);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("New", _CreateSeperateCanvasTextMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SeperateCanvasTextMgr", typeof(SeperateCanvasTextMgr), methods, fields, typeof(object));
	}

	/// <summary>
	/// A static class has no instances, so New only raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSeperateCanvasTextMgr(IntPtr L)
	{
		LuaDLL.luaL_error(L, "SeperateCanvasTextMgr class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Takes no arguments and calls the static OnGameRestart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SeperateCanvasTextMgr.OnGameRestart();
		return 0;
	}
}
