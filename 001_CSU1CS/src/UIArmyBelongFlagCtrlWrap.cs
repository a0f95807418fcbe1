/*
 * Exposes UIArmyBelongFlagCtrl to Lua with its Clear and Display methods and no fields,
 * registering UnityEngine.MonoBehaviour as the parent type. Each wrapper checks the argument
 * count, takes the object from stack slot 1 and forwards the call.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UIArmyBelongFlagCtrl: its methods.
/// </summary>
public class UIArmyBelongFlagCtrlWrap
{
	private static Type classType = typeof(UIArmyBelongFlagCtrl);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Clear", Clear),
			new LuaMethod("Display", Display),
			new LuaMethod("New", _CreateUIArmyBelongFlagCtrl),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The fields array is empty, so only the methods listed above are bound for this type.
		LuaScriptMgr.RegisterLib(L, "UIArmyBelongFlagCtrl", typeof(UIArmyBelongFlagCtrl), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIArmyBelongFlagCtrl(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIArmyBelongFlagCtrl class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIArmyBelongFlagCtrl obj = (UIArmyBelongFlagCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIArmyBelongFlagCtrl");
		obj.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Display(IntPtr L)
	{
		// Takes eight arguments: the object, then seven values in slots 2 to 8 that map to
		// Display's parameters in order.
		LuaScriptMgr.CheckArgsCount(L, 8);
		UIArmyBelongFlagCtrl obj = (UIArmyBelongFlagCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIArmyBelongFlagCtrl");
		// The Lua number is cast to int, which truncates toward zero, so 3.7 becomes 3 and -3.7
		// becomes -3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The Camera and the two Transforms come from slots 3 to 5 through GetUnityObject, each
		// with its expected type.
		UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg3 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 5, typeof(UnityEngine.Transform));
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
		obj.Display(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// A destroyed object compares equal to null through Unity's == overload, and two values
		// that are not Unity objects both become null and compare true.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
