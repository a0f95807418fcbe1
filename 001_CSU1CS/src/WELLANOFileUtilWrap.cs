/*
 * Gives Lua the static WELLANOFileUtil path helpers under the same name, with object as the base
 * type. Each wrapper takes string arguments from the stack, calls the helper, and pushes one
 * result back. New raises a Lua error and GetClassType pushes the System.Type.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WELLANOFileUtil: its methods.
/// </summary>
public class WELLANOFileUtilWrap
{
	private static Type classType = typeof(WELLANOFileUtil);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("CombinePath", CombinePath),
			new LuaMethod("GetFileAbsPath", GetFileAbsPath),
			new LuaMethod("IsFileExist", IsFileExist),
			new LuaMethod("New", _CreateWELLANOFileUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WELLANOFileUtil", typeof(WELLANOFileUtil), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELLANOFileUtil(IntPtr L)
	{
		LuaDLL.luaL_error(L, "WELLANOFileUtil class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CombinePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Path.Combine returns the second path alone when it is rooted, so CombinePath("data",
		// "/x/a.txt") gives "/x/a.txt".
		string o = WELLANOFileUtil.CombinePath(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileAbsPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// A relative name is joined to AppContext.BaseDirectory, so "version.txt" resolves beside
		// the game's assemblies.
		string o = WELLANOFileUtil.GetFileAbsPath(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsFileExist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// File.Exists gives false for a directory, an empty path, or a path that cannot be read,
		// rather than raising an error.
		bool o = WELLANOFileUtil.IsFileExist(arg0);
		// Pushes a Lua boolean, which is one result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
