/*
 * Binds the UIStretchToPoint component to Lua. It exposes one method, PlayStretchAnim, and one
 * read-write field, objRectTransform, next to the usual New, GetClassType and __eq entries. The
 * field accessors look up slot 1 themselves and raise a Lua error when it is null. PlayStretchAnim
 * reads six slots, forwards them to the component and pushes its bool result.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class UIStretchToPointWrap
{
	/// <summary>
	/// Set once when the class is initialized and returned by GetClassType.
	/// </summary>
	static Type classType = typeof(UIStretchToPoint);

	public UIStretchToPointWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("PlayStretchAnim", new LuaInterface.LuaCSFunction(UIStretchToPointWrap.PlayStretchAnim)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(UIStretchToPointWrap._CreateUIStretchToPoint)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(UIStretchToPointWrap.GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(UIStretchToPointWrap.Lua_Eq))
		};
		// With both a getter and a setter registered, Lua can read the RectTransform and also
		// replace it.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("objRectTransform", new LuaInterface.LuaCSFunction(UIStretchToPointWrap.get_objRectTransform), new LuaInterface.LuaCSFunction(UIStretchToPointWrap.set_objRectTransform))
		};
		// MonoBehaviour is given as the base type here, unlike the two wrappers that use
		// WELLANOMonoBehaviour.
		LuaScriptMgr.RegisterLib(L, "UIStretchToPoint", typeof(UIStretchToPoint), array, array2, typeof(MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUIStretchToPoint(IntPtr L)
	{
		// New raises a Lua error and creates nothing.
		LuaInterface.LuaDLL.luaL_error(L, "UIStretchToPoint class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIStretchToPointWrap.classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_objRectTransform(IntPtr L)
	{
		// A null instance is reported as an unknown member if slot 1 is a table, and as indexing a
		// nil value otherwise.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIStretchToPoint uIStretchToPoint = (UIStretchToPoint)luaObject;
		if (uIStretchToPoint == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objRectTransform");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objRectTransform on a nil value");
			}
		}
		// The cast to UnityEngine.Object selects that Push overload for the RectTransform.
		LuaScriptMgr.Push(L, (UnityEngine.Object)uIStretchToPoint.objRectTransform);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_objRectTransform(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIStretchToPoint uIStretchToPoint = (UIStretchToPoint)luaObject;
		if (uIStretchToPoint == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objRectTransform");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objRectTransform on a nil value");
			}
		}
		// The new RectTransform is read from slot 3, with slot 2 skipped, and is requested as
		// typeof(RectTransform).
		uIStretchToPoint.objRectTransform = (RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(RectTransform));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayStretchAnim(IntPtr L)
	{
		// Six slots are checked: the instance, target position, from, duration, direction and
		// ease.
		LuaScriptMgr.CheckArgsCount(L, 6);
		UIStretchToPoint uIStretchToPoint = (UIStretchToPoint)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIStretchToPoint");
		Vector2 targetPos = LuaScriptMgr.GetVector2(L, 2);
		float from = (float)LuaScriptMgr.GetNumber(L, 3);
		float duration = (float)LuaScriptMgr.GetNumber(L, 4);
		// Truncated to int, so 1.9 arrives as 1.
		int direction = (int)LuaScriptMgr.GetNumber(L, 5);
		// The easing is fetched as a .NET object and cast to DOTween's Ease.
		Ease ease = (Ease)LuaScriptMgr.GetNetObject(L, 6, typeof(Ease));
		bool b = uIStretchToPoint.PlayStretchAnim(targetPos, from, duration, direction, ease);
		// The component's bool result is the single value pushed, hence the return of 1.
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Non-Unity values become null, and Unity's == treats a destroyed object as equal to null.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = @object == object2;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
