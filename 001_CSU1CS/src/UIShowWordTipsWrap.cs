/*
 * Binds the UIShowWordTips component to Lua through LuaScriptMgr. Register gives RegisterLib a
 * table of named callbacks plus one getter/setter pair. Every callback follows one shape: take the
 * instance from stack slot 1, read any further arguments by slot, call the matching member, push
 * any result and return how many values it pushed. The only shared state is the cached Type in
 * classType. Register must have run on a Lua state before scripts can call any of these names.
 */
using System;
using UnityEngine;

public class UIShowWordTipsWrap
{
	/// <summary>
	/// Set once when the class is initialized and handed back unchanged by GetClassType on every
	/// call.
	/// </summary>
	static Type classType = typeof(UIShowWordTips);

	public UIShowWordTipsWrap()
	{
	}

	/// <summary>
	/// Exposes these methods and the UIWordTipsID property to Lua under the global name
	/// UIShowWordTips, with WELLANOMonoBehaviour given as the base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The strings are the names Lua scripts call. Renaming an entry changes what scripts must
		// use, even if the C# method keeps its name.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("SetUIWordTipsID", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.SetUIWordTipsID)),
			new LuaMethod("SetUIWordTipsContent", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.SetUIWordTipsContent)),
			new LuaMethod("OnPointerEnter", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.OnPointerEnter)),
			new LuaMethod("OnPointerExit", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.OnPointerExit)),
			new LuaMethod("OnPointerDown", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.OnPointerDown)),
			new LuaMethod("ShowTips", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.ShowTips)),
			new LuaMethod("HideTips", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.HideTips)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap._CreateUIShowWordTips)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.Lua_Eq))
		};
		// UIWordTipsID is exposed as a field backed by a getter and a setter callback rather than
		// as a method.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("UIWordTipsID", new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.get_UIWordTipsID), new LuaInterface.LuaCSFunction(UIShowWordTipsWrap.set_UIWordTipsID))
		};
		LuaScriptMgr.RegisterLib(L, "UIShowWordTips", typeof(UIShowWordTips), array, array2, typeof(WELLANOMonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUIShowWordTips(IntPtr L)
	{
		// Calling New from Lua raises a Lua error and creates nothing, so scripts can only work
		// with instances they get some other way.
		LuaInterface.LuaDLL.luaL_error(L, "UIShowWordTips class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIShowWordTipsWrap.classType);
		// A Lua C function returns the number of results it pushed, here one: the cached Type.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UIWordTipsID(IntPtr L)
	{
		// The accessors fetch slot 1 with GetLuaObject and check for null themselves. A null is
		// reported as an unknown member if slot 1 is a table, and as indexing a nil value
		// otherwise.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast passes null through but throws InvalidCastException if slot 1 holds a C#
		// object of another type.
		UIShowWordTips uIShowWordTips = (UIShowWordTips)luaObject;
		if (uIShowWordTips == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name UIWordTipsID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index UIWordTipsID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, uIShowWordTips.UIWordTipsID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_UIWordTipsID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIShowWordTips uIShowWordTips = (UIShowWordTips)luaObject;
		if (uIShowWordTips == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name UIWordTipsID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index UIWordTipsID on a nil value");
			}
		}
		// The new value is read from slot 3, and slot 2 is not read. The int cast drops any
		// fraction, so 4.9 stores 4 and -4.9 stores -4.
		uIShowWordTips.UIWordTipsID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetUIWordTipsID(IntPtr L)
	{
		// The count includes the instance in slot 1, so 2 means one real argument, as in
		// tips:SetUIWordTipsID(id).
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIShowWordTips uIShowWordTips = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		int iD = (int)LuaScriptMgr.GetNumber(L, 2);
		uIShowWordTips.SetUIWordTipsID(iD);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetUIWordTipsContent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIShowWordTips uIShowWordTips = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		uIShowWordTips.SetUIWordTipsContent(luaString);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerEnter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIShowWordTips uIShowWordTips = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		// The three pointer handlers read a PointerEventData from slot 2 through GetNetObject.
		// This lets Lua pass on an event object it already holds.
		UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		uIShowWordTips.OnPointerEnter(eventData);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerExit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIShowWordTips uIShowWordTips = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		uIShowWordTips.OnPointerExit(eventData);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OnPointerDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIShowWordTips uIShowWordTips = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		uIShowWordTips.OnPointerDown(eventData);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowTips(IntPtr L)
	{
		// Only the instance is expected here, so the count is 1, and nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIShowWordTips uIShowWordTips = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		uIShowWordTips.ShowTips();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int HideTips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIShowWordTips uIShowWordTips = (UIShowWordTips)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIShowWordTips");
		uIShowWordTips.HideTips();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts turn any value that is not a UnityEngine.Object into null. Unity's
		// overloaded == then counts a destroyed object as equal to null. So comparing a destroyed
		// component with nil, or comparing two non-Unity values, pushes true.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = @object == object2;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
