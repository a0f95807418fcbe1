/*
 * Exposes BGCUDroneController to Lua. Register builds the method table and registers it as a
 * library under the class name, with BGCUCompElement as its base. Each static callback checks the
 * argument count, reads its arguments off the Lua stack, calls the matching instance method and
 * returns the number of values it pushed. Argument 1 of every instance call is the controller
 * itself, so a method with N C# parameters expects N+1 Lua arguments.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BGCUDroneController: its methods.
/// </summary>
public class BGCUDroneControllerWrap
{
	private static Type classType = typeof(BGCUDroneController);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnAwake", OnAwake),
			new LuaMethod("OnSpawnDroneToNumber", OnSpawnDroneToNumber),
			new LuaMethod("OnAttackTarget", OnAttackTarget),
			new LuaMethod("OnAttackMultiTarget", OnAttackMultiTarget),
			new LuaMethod("OnDisable", OnDisable),
			new LuaMethod("New", _CreateBGCUDroneController),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields are exposed; the controller is reached only through its methods.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "BGCUDroneController", typeof(BGCUDroneController), methods, fields, typeof(BGCUCompElement));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGCUDroneController(IntPtr L)
	{
		// The constructor takes the component cache as its only argument and pushes the new
		// controller, so it returns one value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache arg0 = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 1, typeof(BGCUCompCache));
		BGCUDroneController o = new BGCUDroneController(arg0);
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
	private static int OnAwake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUDroneController obj = (BGCUDroneController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUDroneController");
		obj.OnAwake();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSpawnDroneToNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUDroneController obj = (BGCUDroneController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUDroneController");
		// Lua numbers are cast to int, which truncates toward zero, so 2.7 becomes 2 drones.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnSpawnDroneToNumber(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAttackTarget(IntPtr L)
	{
		// Eight arguments: self, target instance id, hit delay, hit interval, offset, effect path,
		// quality and effect lifetime, in that order.
		LuaScriptMgr.CheckArgsCount(L, 8);
		BGCUDroneController obj = (BGCUDroneController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUDroneController");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		string arg4 = LuaScriptMgr.GetLuaString(L, 6);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 7);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
		obj.OnAttackTarget(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAttackMultiTarget(IntPtr L)
	{
		// Six arguments: self and then the five parameters of OnAttackMultiTarget, which takes no
		// target because the targets come from the unit's multi-target list.
		LuaScriptMgr.CheckArgsCount(L, 6);
		BGCUDroneController obj = (BGCUDroneController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUDroneController");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		obj.OnAttackMultiTarget(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDisable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUDroneController obj = (BGCUDroneController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUDroneController");
		obj.OnDisable();
		return 0;
	}
}
