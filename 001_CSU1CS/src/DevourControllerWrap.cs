/*
 * Registers DevourController with Lua, with BGCUCompElement as its base and no fields, exposing
 * OnReset and a New that builds a controller around a component cache.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for DevourController: its methods.
/// </summary>
public class DevourControllerWrap
{
	private static Type classType = typeof(DevourController);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnReset", OnReset),
			new LuaMethod("New", _CreateDevourController),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "DevourController", typeof(DevourController), methods, fields, typeof(BGCUCompElement));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateDevourController(IntPtr L)
	{
		// New takes exactly one argument: the BGCUCompCache in slot 1, read as a Unity object. It
		// pushes the new controller as a .NET object.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache arg0 = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 1, typeof(BGCUCompCache));
		DevourController o = new DevourController(arg0);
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
	private static int OnReset(IntPtr L)
	{
		// The instance in slot 1 is the only argument, fetched by GetNetObjectSelf under its
		// registered name.
		LuaScriptMgr.CheckArgsCount(L, 1);
		DevourController obj = (DevourController)LuaScriptMgr.GetNetObjectSelf(L, 1, "DevourController");
		obj.OnReset();
		return 0;
	}
}
