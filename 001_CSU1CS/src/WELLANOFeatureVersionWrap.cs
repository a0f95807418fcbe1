/*
 * Makes the static WELLANOFeatureVersion table of feature versions available to Lua under the same
 * name, with object as the base type. Set stores a version for a feature name and Get reads it
 * back. New raises a Lua error because there is no instance, and GetClassType pushes the
 * System.Type.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WELLANOFeatureVersion: its methods.
/// </summary>
public class WELLANOFeatureVersionWrap
{
	private static Type classType = typeof(WELLANOFeatureVersion);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Set", Set),
			new LuaMethod("Get", Get),
			new LuaMethod("New", _CreateWELLANOFeatureVersion),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WELLANOFeatureVersion", typeof(WELLANOFeatureVersion), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELLANOFeatureVersion(IntPtr L)
	{
		LuaDLL.luaL_error(L, "WELLANOFeatureVersion class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Set(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The feature name is the dictionary key, so the match is exact and case-sensitive.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// A fractional Lua number is truncated, so 3.7 is stored as 3.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Setting the same name again replaces the earlier version.
		WELLANOFeatureVersion.Set(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Get(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// A name that was never set yields 0, which is pushed as a Lua number.
		int o = WELLANOFeatureVersion.Get(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
