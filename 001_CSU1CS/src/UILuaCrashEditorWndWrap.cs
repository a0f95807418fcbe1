/*
 * Exposes UILuaCrashEditorWnd to Lua with methods only: the static Instance and three instance
 * calls that query the error flag, set the crash word and clear the error state. It registers
 * under "UILuaCrashEditorWnd" with MonoBehaviour as the base type.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UILuaCrashEditorWnd: its methods.
/// </summary>
public class UILuaCrashEditorWndWrap
{
	private static Type classType = typeof(UILuaCrashEditorWnd);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Instance", Instance),
			new LuaMethod("HasCriticalError", HasCriticalError),
			new LuaMethod("SetCrashMsg", SetCrashMsg),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("New", _CreateUILuaCrashEditorWnd),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The field table is empty, so Lua can reach the window's state only through these
		// methods.
		LuaScriptMgr.RegisterLib(L, "UILuaCrashEditorWnd", typeof(UILuaCrashEditorWnd), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUILuaCrashEditorWnd(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UILuaCrashEditorWnd class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Instance(IntPtr L)
	{
		// Static: it takes no arguments and pushes the instance stored in Awake, which is null
		// until a window has awoken.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UILuaCrashEditorWnd o = UILuaCrashEditorWnd.Instance();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasCriticalError(IntPtr L)
	{
		// The count of 1 is just self, the window taken from index 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
		bool o = obj.HasCriticalError();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetCrashMsg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
		// The crash word is read as a Lua string from index 2 and shown with any later critical
		// error.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetCrashMsg(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Clears the error flag and text so the next Lua exception is recorded again; the crash
		// word is kept.
		UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
		obj.OnGameRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
