/*
 * Exposes BGObjectInstanceIDManager to Lua. Register builds a table of named callbacks and passes
 * it to LuaScriptMgr.RegisterLib under the name BGObjectInstanceIDManager, with object as the base
 * type. Each callback reads its arguments from the Lua stack, where slot 1 holds the manager
 * itself for instance methods. It then calls the matching C# method, pushes any result back, and
 * returns how many values it pushed. Lua gets an instance either from New, which builds a fresh
 * manager, or from GetInstance. The restart and per-frame hooks are passed straight through, so
 * the Lua side decides when and in what order they run.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BGObjectInstanceIDManager: its methods.
/// </summary>
public class BGObjectInstanceIDManagerWrap
{
	/// <summary>
	/// Cached once so GetClassType can push the Type on every call without looking it up again.
	/// </summary>
	private static Type classType = typeof(BGObjectInstanceIDManager);

	/// <summary>
	/// Must run against a live Lua state before any script uses BGObjectInstanceIDManager. The
	/// strings below are the names Lua code calls, so renaming one breaks those scripts even if the
	/// C# method keeps its name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("AddObject", AddObject),
			new LuaMethod("AddCompCache", AddCompCache),
			new LuaMethod("AddNetIDObjIDMap", AddNetIDObjIDMap),
			new LuaMethod("RemoveObject", RemoveObject),
			new LuaMethod("GetCompCacheByNetID", GetCompCacheByNetID),
			new LuaMethod("GetObjectByInstanceID", GetObjectByInstanceID),
			new LuaMethod("GetInstIDByNetID", GetInstIDByNetID),
			new LuaMethod("GetCompCacheBy", GetCompCacheBy),
			new LuaMethod("ClearObjs", ClearObjs),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("OnLateUpdate", OnLateUpdate),
			new LuaMethod("New", _CreateBGObjectInstanceIDManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exposed, so Lua can read or change manager state only
		// through the methods above.
		LuaField[] fields = new LuaField[]
		{
		};

		// The base type object, rather than a Unity type, matches a manager that New can construct
		// with a plain constructor.
		LuaScriptMgr.RegisterLib(L, "BGObjectInstanceIDManager", typeof(BGObjectInstanceIDManager), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGObjectInstanceIDManager(IntPtr L)
	{
		// New takes no arguments. The manager goes back through PushObject as a plain .NET object,
		// and the return value of 1 tells Lua that one value was pushed.
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGObjectInstanceIDManager o = new BGObjectInstanceIDManager();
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
	private static int GetInstance(IntPtr L)
	{
		// GetInstance is static, so Lua calls it without a self argument and the expected count is
		// 0.
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGObjectInstanceIDManager o = BGObjectInstanceIDManager.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddObject(IntPtr L)
	{
		// A count of 2 is self in slot 1 plus the GameObject in slot 2. The Lua colon form
		// manager:AddObject(go) supplies self.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.AddObject(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddCompCache(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		BGCUCompCache arg1 = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 3, typeof(BGCUCompCache));
		obj.AddCompCache(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddNetIDObjIDMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		// Lua numbers are doubles and the cast truncates toward zero, so a net ID of 12.9 passed
		// from Lua becomes 12.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddNetIDObjIDMap(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		// RemoveObject accepts any UnityEngine.Object, which is wider than the GameObject that
		// AddObject takes.
		UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Object));
		obj.RemoveObject(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCompCacheByNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		BGCUCompCache o = obj.GetCompCacheByNetID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetObjectByInstanceID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.GameObject o = obj.GetObjectByInstanceID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstIDByNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetInstIDByNetID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCompCacheBy(IntPtr L)
	{
		// The top index counts every argument, self included. The three overloads are tried in the
		// order int, Transform, GameObject, and the first whose CheckTypes passes wins.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BGObjectInstanceIDManager), typeof(int)))
		{
			BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			BGCUCompCache o = obj.GetCompCacheBy(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BGObjectInstanceIDManager), typeof(UnityEngine.Transform)))
		{
			BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			BGCUCompCache o = obj.GetCompCacheBy(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(BGObjectInstanceIDManager), typeof(UnityEngine.GameObject)))
		{
			BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
			BGCUCompCache o = obj.GetCompCacheBy(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Reached when the count is not 2 or slot 2 matches none of the three types. luaL_error
		// raises a Lua error instead of returning normally.
		LuaDLL.luaL_error(L, "invalid arguments to method: BGObjectInstanceIDManager.GetCompCacheBy");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearObjs(IntPtr L)
	{
		// ClearObjs, OnGameRestart, OnUpdate and OnLateUpdate each take only self and push nothing
		// back to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		obj.ClearObjs();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		obj.OnGameRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		obj.OnUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnLateUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectInstanceIDManager obj = (BGObjectInstanceIDManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectInstanceIDManager");
		obj.OnLateUpdate();
		return 0;
	}
}
