/*
 * Exposes UnityARAnchorManager to Lua. Register maps each Lua-visible name to a static callback
 * and registers them as the library "UnityEngine.XR.iOS.UnityARAnchorManager", with object as the
 * base type and no fields. Each instance callback follows the same path: it checks the argument
 * count, takes the manager from stack slot 1, reads any anchor from slot 2, and forwards the call
 * to the matching C# method. Each callback returns how many values it left on the Lua stack: New
 * and GetCurrentPlaneAnchors push one result, while the instance callbacks that change state push
 * nothing.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.XR.iOS;

public class UnityEngine_XR_iOS_UnityARAnchorManagerWrap
{
	/// <summary>
	/// Static, so every GetClassType call pushes this same Type object.
	/// </summary>
	private static Type classType = typeof(UnityARAnchorManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddAnchor", UnityEngine_XR_iOS_UnityARAnchorManagerWrap.AddAnchor),
			new LuaMethod("RemoveAnchor", UnityEngine_XR_iOS_UnityARAnchorManagerWrap.RemoveAnchor),
			new LuaMethod("UpdateAnchor", UnityEngine_XR_iOS_UnityARAnchorManagerWrap.UpdateAnchor),
			new LuaMethod("UnsubscribeEvents", UnityEngine_XR_iOS_UnityARAnchorManagerWrap.UnsubscribeEvents),
			new LuaMethod("Destroy", UnityEngine_XR_iOS_UnityARAnchorManagerWrap.Destroy),
			new LuaMethod("GetCurrentPlaneAnchors", UnityEngine_XR_iOS_UnityARAnchorManagerWrap.GetCurrentPlaneAnchors),
			new LuaMethod("New", UnityEngine_XR_iOS_UnityARAnchorManagerWrap._CreateUnityEngine_XR_iOS_UnityARAnchorManager),
			new LuaMethod("GetClassType", UnityEngine_XR_iOS_UnityARAnchorManagerWrap.GetClassType)
		};
		// Empty, so only the methods in regs are visible from Lua.
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "UnityEngine.XR.iOS.UnityARAnchorManager", typeof(UnityARAnchorManager), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_XR_iOS_UnityARAnchorManager(IntPtr L)
	{
		int result;
		// New takes no arguments. With an empty stack it builds a manager, pushes it and returns
		// 1. Any argument count above zero takes the error branch instead.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			UnityARAnchorManager obj = new UnityARAnchorManager();
			LuaScriptMgr.PushObject(L, obj);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.XR.iOS.UnityARAnchorManager.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine_XR_iOS_UnityARAnchorManagerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddAnchor(IntPtr L)
	{
		// Two values are expected: the manager in slot 1 and the anchor in slot 2, which is
		// fetched as an ARPlaneAnchor and cast before being forwarded.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityARAnchorManager unityARAnchorManager = (UnityARAnchorManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.XR.iOS.UnityARAnchorManager");
		ARPlaneAnchor anchorData = (ARPlaneAnchor)LuaScriptMgr.GetNetObject(L, 2, typeof(ARPlaneAnchor));
		unityARAnchorManager.AddAnchor(anchorData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAnchor(IntPtr L)
	{
		// This uses the same two-slot layout as AddAnchor and differs only in the manager method
		// it calls.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityARAnchorManager unityARAnchorManager = (UnityARAnchorManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.XR.iOS.UnityARAnchorManager");
		ARPlaneAnchor anchorData = (ARPlaneAnchor)LuaScriptMgr.GetNetObject(L, 2, typeof(ARPlaneAnchor));
		unityARAnchorManager.RemoveAnchor(anchorData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateAnchor(IntPtr L)
	{
		// The argument layout is again manager plus ARPlaneAnchor, and nothing is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityARAnchorManager unityARAnchorManager = (UnityARAnchorManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.XR.iOS.UnityARAnchorManager");
		ARPlaneAnchor anchorData = (ARPlaneAnchor)LuaScriptMgr.GetNetObject(L, 2, typeof(ARPlaneAnchor));
		unityARAnchorManager.UpdateAnchor(anchorData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnsubscribeEvents(IntPtr L)
	{
		// Only the manager is expected, so a call from Lua with any extra argument fails this
		// count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityARAnchorManager unityARAnchorManager = (UnityARAnchorManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.XR.iOS.UnityARAnchorManager");
		unityARAnchorManager.UnsubscribeEvents();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Destroy(IntPtr L)
	{
		// The count is one for the manager alone, as in UnsubscribeEvents.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityARAnchorManager unityARAnchorManager = (UnityARAnchorManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.XR.iOS.UnityARAnchorManager");
		unityARAnchorManager.Destroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCurrentPlaneAnchors(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityARAnchorManager unityARAnchorManager = (UnityARAnchorManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.XR.iOS.UnityARAnchorManager");
		// The list is pushed as a single object, and returning 1 tells Lua that one result is
		// waiting on the stack.
		List<ARPlaneAnchorGameObject> currentPlaneAnchors = unityARAnchorManager.GetCurrentPlaneAnchors();
		LuaScriptMgr.PushObject(L, currentPlaneAnchors);
		return 1;
	}
}
