/*
 * Exposes the UIBattleMainModelLogic component to Lua scripts. Register installs a global table of
 * that name whose entries forward calls to C#. InitModel and PlayAnim each take the component from
 * stack slot 1 and a string from slot 2, then call the matching instance method. New always raises
 * an error, and __eq compares two values as Unity objects. Register must run on a Lua state before
 * scripts can use any of these entries.
 */
using System;
using LuaInterface;

public class UIBattleMainModelLogicWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("InitModel", UIBattleMainModelLogicWrap.InitModel),
			new LuaMethod("PlayAnim", UIBattleMainModelLogicWrap.PlayAnim),
			new LuaMethod("New", UIBattleMainModelLogicWrap._CreateUIBattleMainModelLogic),
			new LuaMethod("GetClassType", UIBattleMainModelLogicWrap.GetClassType),
			new LuaMethod("__eq", UIBattleMainModelLogicWrap.Lua_Eq)
		};
		// No fields are exposed, so scripts reach the component only through the methods in the
		// array above.
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "UIBattleMainModelLogic", typeof(UIBattleMainModelLogic), array, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIBattleMainModelLogic(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so New never produces an
		// instance.
		LuaDLL.luaL_error(L, "UIBattleMainModelLogic class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIBattleMainModelLogicWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitModel(IntPtr L)
	{
		// Exactly two stack values are required: the component and one string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIBattleMainModelLogic uibattleMainModelLogic = (UIBattleMainModelLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIBattleMainModelLogic");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		uibattleMainModelLogic.InitModel(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayAnim(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIBattleMainModelLogic uibattleMainModelLogic = (UIBattleMainModelLogic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIBattleMainModelLogic");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		uibattleMainModelLogic.PlayAnim(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Values that are not Unity objects become null through the as casts. Two plain Lua tables
		// therefore compare equal. All other values go through Unity's overloaded == operator.
		bool flag = x == y;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	private static Type classType = typeof(UIBattleMainModelLogic);
}
