/*
 * Binds the UISmallMapLogic component to Lua with the same callback pattern as the other wrappers.
 * Register passes RegisterLib eight instance methods plus New, GetClassType and __eq, along with
 * an empty field array. Each callback checks the argument count (the instance included), reads
 * slots in order and truncates Lua numbers to int where the component wants one. It pushes a value
 * back only for InitBaseSpaceInfo and GetTransformByNetID. Lua addresses map items by an integer
 * netid, which AddMapItem, AppearMapItem, DeleteMapItem, ChangeUnitMapItemByTeamIdx and
 * GetTransformByNetID all read from slot 2.
 */
using System;
using UnityEngine;

public class UISmallMapLogicWrap
{
	/// <summary>
	/// Set once when the class is initialized and returned as-is by GetClassType.
	/// </summary>
	static Type classType = typeof(UISmallMapLogic);

	public UISmallMapLogicWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("SetPrefabPath", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap.SetPrefabPath)),
			new LuaMethod("InitBaseSpaceInfo", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap.InitBaseSpaceInfo)),
			new LuaMethod("AddMapItem", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap.AddMapItem)),
			new LuaMethod("AppearMapItem", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap.AppearMapItem)),
			new LuaMethod("DeleteMapItem", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap.DeleteMapItem)),
			new LuaMethod("ChangeUnitMapItemByTeamIdx", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap.ChangeUnitMapItemByTeamIdx)),
			new LuaMethod("GetTransformByNetID", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap.GetTransformByNetID)),
			new LuaMethod("Release", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap.Release)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap._CreateUISmallMapLogic)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap.GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(UISmallMapLogicWrap.Lua_Eq))
		};
		// No fields are exposed to Lua; the empty array still fills RegisterLib's field argument.
		LuaField[] array2 = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "UISmallMapLogic", typeof(UISmallMapLogic), array, array2, typeof(WELLANOMonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUISmallMapLogic(IntPtr L)
	{
		// New raises a Lua error instead of creating an instance.
		LuaInterface.LuaDLL.luaL_error(L, "UISmallMapLogic class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UISmallMapLogicWrap.classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetPrefabPath(IntPtr L)
	{
		// Four slots are checked: the instance, then a bool, a length and a path string, read in
		// that order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UISmallMapLogic uISmallMapLogic = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		bool isUnitPrefabPath = LuaScriptMgr.GetBoolean(L, 2);
		// Truncated to int, so a Lua value of 3.5 passes 3 as prefabLen.
		int prefabLen = (int)LuaScriptMgr.GetNumber(L, 3);
		string luaString = LuaScriptMgr.GetLuaString(L, 4);
		uISmallMapLogic.SetPrefabPath(isUnitPrefabPath, prefabLen, luaString);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitBaseSpaceInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		UISmallMapLogic uISmallMapLogic = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		// Three Vector3 values come from slots 2 to 4 and two floats from slots 5 and 6. The
		// component's float result is the one value pushed back, hence the return of 1.
		Vector3 vector = LuaScriptMgr.GetVector3(L, 2);
		Vector3 pos = LuaScriptMgr.GetVector3(L, 3);
		Vector3 vector2 = LuaScriptMgr.GetVector3(L, 4);
		float num = (float)LuaScriptMgr.GetNumber(L, 5);
		float num2 = (float)LuaScriptMgr.GetNumber(L, 6);
		float d = uISmallMapLogic.InitBaseSpaceInfo(vector, pos, vector2, num, num2);
		LuaScriptMgr.Push(L, d);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddMapItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		UISmallMapLogic uISmallMapLogic = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		int netid = (int)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 is read as a GameObject. Slots 4 and 5 then give the unit flag and the team
		// index, which is truncated to int.
		GameObject target = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
		bool isUnit = LuaScriptMgr.GetBoolean(L, 4);
		int teamIdx = (int)LuaScriptMgr.GetNumber(L, 5);
		uISmallMapLogic.AddMapItem(netid, target, isUnit, teamIdx);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AppearMapItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UISmallMapLogic uISmallMapLogic = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		int netid = (int)LuaScriptMgr.GetNumber(L, 2);
		// The netid picks the item, and the bool is passed through unchanged.
		bool appear = LuaScriptMgr.GetBoolean(L, 3);
		uISmallMapLogic.AppearMapItem(netid, appear);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DeleteMapItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UISmallMapLogic uISmallMapLogic = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		int netid = (int)LuaScriptMgr.GetNumber(L, 2);
		uISmallMapLogic.DeleteMapItem(netid);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeUnitMapItemByTeamIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UISmallMapLogic uISmallMapLogic = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		int netid = (int)LuaScriptMgr.GetNumber(L, 2);
		// Both netid and teamIdx are truncated to int before the call, so 2.7 becomes 2.
		int teamIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		uISmallMapLogic.ChangeUnitMapItemByTeamIdx(netid, teamIdx);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTransformByNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UISmallMapLogic uISmallMapLogic = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		int netID = (int)LuaScriptMgr.GetNumber(L, 2);
		Transform transformByNetID = uISmallMapLogic.GetTransformByNetID(netID);
		// Casting to UnityEngine.Object selects the Push overload for Unity objects. One value is
		// pushed, so the method returns 1.
		LuaScriptMgr.Push(L, (UnityEngine.Object)transformByNetID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Release(IntPtr L)
	{
		// Release takes a single bool after the instance, so the expected count is 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UISmallMapLogic uISmallMapLogic = (UISmallMapLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISmallMapLogic");
		bool isReleaseManager = LuaScriptMgr.GetBoolean(L, 2);
		uISmallMapLogic.Release(isReleaseManager);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same comparison as the other __eq callbacks: non-Unity values become null, and Unity's
		// == treats a destroyed object as equal to null.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = @object == object2;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
