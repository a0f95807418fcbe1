/*
 * Registers UnityEngine.UI.InputFieldU1 for Lua under its full name and names
 * UnityEngine.UI.InputField as its base type. OnUpdateSelected is the only method bound here. New
 * raises a Lua error instead of constructing a component. GetClassType pushes the System.Type, and
 * __eq lets Lua compare two such objects with Unity's object equality.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.InputFieldU1: its methods.
/// </summary>
public class UnityEngine_UI_InputFieldU1Wrap
{
	private static Type classType = typeof(UnityEngine.UI.InputFieldU1);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnUpdateSelected", OnUpdateSelected),
			new LuaMethod("New", _CreateInputFieldU1),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputFieldU1", typeof(UnityEngine.UI.InputFieldU1), methods, fields, typeof(UnityEngine.UI.InputField));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateInputFieldU1(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEngine.UI.InputFieldU1 class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateSelected(IntPtr L)
	{
		// Expects two arguments: the input field itself in slot 1, since the method is called with
		// a colon, and the event data in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.InputFieldU1 obj = (UnityEngine.UI.InputFieldU1)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.InputFieldU1");
		// The event data is fetched as a plain .NET object of type BaseEventData, not as a Unity
		// object.
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnUpdateSelected(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both operands are typed UnityEngine.Object, so Unity's overloaded == decides. A
		// destroyed object therefore compares equal to null, not only by reference.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
