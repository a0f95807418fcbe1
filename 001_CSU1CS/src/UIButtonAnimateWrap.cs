/*
 * Exposes the UIButtonAnimate component to Lua under a global table of that name, with
 * pointer-event methods and readable and writable fields. Every getter and setter follows one
 * pattern: read the instance from stack slot 1, raise a Lua error naming the field if it is
 * missing, then push the field or store the value taken from slot 3. The five event methods take
 * the component and one event-data object and forward to the matching C# handler. The five
 * callback setters accept either a Lua function, which they wrap in a C# closure, or a .NET
 * delegate object.
 */
using System;
using LuaInterface;
using UnityEngine.EventSystems;

public class UIButtonAnimateWrap
{
	public static void Register(IntPtr L)
	{
		// Methods and fields are registered under the global name UIButtonAnimate with
		// WELLANOMonoBehaviour given as the base type. Each field has both a getter and a setter, so
		// scripts can read and assign all of them.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("OnPointerDown", UIButtonAnimateWrap.OnPointerDown),
			new LuaMethod("OnPointerUp", UIButtonAnimateWrap.OnPointerUp),
			new LuaMethod("OnPointerExit", UIButtonAnimateWrap.OnPointerExit),
			new LuaMethod("OnPointerEnter", UIButtonAnimateWrap.OnPointerEnter),
			new LuaMethod("OnUpdateSelected", UIButtonAnimateWrap.OnUpdateSelected),
			new LuaMethod("New", UIButtonAnimateWrap._CreateUIButtonAnimate),
			new LuaMethod("GetClassType", UIButtonAnimateWrap.GetClassType),
			new LuaMethod("__eq", UIButtonAnimateWrap.Lua_Eq)
		};
		// There are eight fields: two floats, one Transform and five event callbacks whose setters
		// accept Lua functions.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mDuration", UIButtonAnimateWrap.get_mDuration, UIButtonAnimateWrap.set_mDuration),
			new LuaField("mScale", UIButtonAnimateWrap.get_mScale, UIButtonAnimateWrap.set_mScale),
			new LuaField("mTransform", UIButtonAnimateWrap.get_mTransform, UIButtonAnimateWrap.set_mTransform),
			new LuaField("onPointDown", UIButtonAnimateWrap.get_onPointDown, UIButtonAnimateWrap.set_onPointDown),
			new LuaField("onPointUp", UIButtonAnimateWrap.get_onPointUp, UIButtonAnimateWrap.set_onPointUp),
			new LuaField("onPointExit", UIButtonAnimateWrap.get_onPointExit, UIButtonAnimateWrap.set_onPointExit),
			new LuaField("onUpdateSelected", UIButtonAnimateWrap.get_onUpdateSelected, UIButtonAnimateWrap.set_onUpdateSelected),
			new LuaField("onPointEnter", UIButtonAnimateWrap.get_onPointEnter, UIButtonAnimateWrap.set_onPointEnter)
		};
		// GetClassType reports the same type through the static classType field at the end of the
		// class.
		LuaScriptMgr.RegisterLib(L, "UIButtonAnimate", typeof(UIButtonAnimate), array, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIButtonAnimate(IntPtr L)
	{
		// Scripts cannot create the component this way, because luaL_error raises a Lua error and
		// does not return normally.
		LuaDLL.luaL_error(L, "UIButtonAnimate class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// One result is pushed, the cached Type object, so the function returns 1.
		LuaScriptMgr.Push(L, UIButtonAnimateWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mDuration(IntPtr L)
	{
		// The getter receives the indexed value in slot 1. A direct cast of null yields null, so a
		// missing instance reaches the null check below rather than failing here.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			// The error text depends on what was indexed: a table gets an unknown-member message,
			// and anything else is reported as indexing nil. In either case luaL_error does not
			// return normally, so the push below is not reached.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDuration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDuration on a nil value");
			}
		}
		// mDuration is pushed as a number, and the return of 1 tells Lua that one result is on the
		// stack.
		LuaScriptMgr.Push(L, uibuttonAnimate.mDuration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mScale(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mScale on a nil value");
			}
		}
		// This getter runs the same checks as get_mDuration; only the field and the messages
		// differ.
		LuaScriptMgr.Push(L, uibuttonAnimate.mScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mTransform(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mTransform on a nil value");
			}
		}
		// The cast to UnityEngine.Object selects the Push overload taking a Unity object instead
		// of a more general one.
		LuaScriptMgr.Push(L, (UnityEngine.Object)uibuttonAnimate.mTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointDown(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointDown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointDown on a nil value");
			}
		}
		// The cast to Delegate selects the delegate overload of Push. The getters for the other
		// four callbacks below do the same.
		LuaScriptMgr.Push(L, (Delegate)uibuttonAnimate.onPointDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointUp(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointUp on a nil value");
			}
		}
		LuaScriptMgr.Push(L, (Delegate)uibuttonAnimate.onPointUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointExit(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointExit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointExit on a nil value");
			}
		}
		LuaScriptMgr.Push(L, (Delegate)uibuttonAnimate.onPointExit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onUpdateSelected(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUpdateSelected");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUpdateSelected on a nil value");
			}
		}
		LuaScriptMgr.Push(L, (Delegate)uibuttonAnimate.onUpdateSelected);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPointEnter(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointEnter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointEnter on a nil value");
			}
		}
		// This is the last of the eight getters, and all of them share the same table-or-nil error
		// split.
		LuaScriptMgr.Push(L, (Delegate)uibuttonAnimate.onPointEnter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mDuration(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDuration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDuration on a nil value");
			}
		}
		// Setters read the new value from slot 3 and skip slot 2. GetNumber's result is narrowed
		// to float, so 0.15 from Lua, for example, is stored as the nearest float value.
		uibuttonAnimate.mDuration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mScale(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mScale on a nil value");
			}
		}
		// mScale is narrowed to float the same way as mDuration.
		uibuttonAnimate.mScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mTransform(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mTransform on a nil value");
			}
		}
		// The value is fetched as a Unity object of type Transform before the cast.
		uibuttonAnimate.mTransform = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointDown(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointDown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointDown on a nil value");
			}
		}
		// The type of the new value decides how it is stored: a Lua function is wrapped in a
		// closure, and anything else is converted as a .NET object.
		LuaTypes luaTypes2 = LuaDLL.lua_type_32(L, 3);
		if (luaTypes2 == LuaTypes.LUA_TFUNCTION)
		{
			// The closure below captures this LuaFunction reference, so the reference stays
			// reachable for as long as the component holds that closure.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The closure also captures L, the Lua state of this setter call. It uses that same
			// state later, when the event fires.
			uibuttonAnimate.onPointDown = delegate(BaseEventData param0)
			{
				// The event does not call into Lua directly. Instead it passes a parameterless
				// callback to LuaDelegateColletor.AddFuncDelegate, and the Lua call happens only
				// when that callback is invoked.
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					// BeginPCall returns the stack top, and the event data is then pushed as the
					// single argument. PCall runs the function with that one argument, and
					// EndPCall receives the same top. Reordering these steps would leave the
					// argument outside the range that PCall and EndPCall expect.
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}
		else
		{
			// Any value that is not a function is converted through GetNetObject and cast to
			// FuncDelegate.
			uibuttonAnimate.onPointDown = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointUp(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointUp on a nil value");
			}
		}
		// This setter handles the pointer-up callback the same way set_onPointDown does, choosing
		// between a wrapped Lua function and a converted delegate.
		LuaTypes luaTypes2 = LuaDLL.lua_type_32(L, 3);
		if (luaTypes2 == LuaTypes.LUA_TFUNCTION)
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			uibuttonAnimate.onPointUp = delegate(BaseEventData param0)
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}
		else
		{
			uibuttonAnimate.onPointUp = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointExit(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointExit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointExit on a nil value");
			}
		}
		// The pointer-exit callback follows the same function-or-delegate choice.
		LuaTypes luaTypes2 = LuaDLL.lua_type_32(L, 3);
		if (luaTypes2 == LuaTypes.LUA_TFUNCTION)
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			uibuttonAnimate.onPointExit = delegate(BaseEventData param0)
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}
		else
		{
			uibuttonAnimate.onPointExit = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onUpdateSelected(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onUpdateSelected");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onUpdateSelected on a nil value");
			}
		}
		// The onUpdateSelected callback is stored the same way; its closure also receives a
		// BaseEventData.
		LuaTypes luaTypes2 = LuaDLL.lua_type_32(L, 3);
		if (luaTypes2 == LuaTypes.LUA_TFUNCTION)
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			uibuttonAnimate.onUpdateSelected = delegate(BaseEventData param0)
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}
		else
		{
			uibuttonAnimate.onUpdateSelected = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPointEnter(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)luaObject;
		if (uibuttonAnimate == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPointEnter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPointEnter on a nil value");
			}
		}
		// This is the last of the five callback setters. Each one keeps its own captured func, so
		// assigning one field leaves the others unchanged.
		LuaTypes luaTypes2 = LuaDLL.lua_type_32(L, 3);
		if (luaTypes2 == LuaTypes.LUA_TFUNCTION)
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			uibuttonAnimate.onPointEnter = delegate(BaseEventData param0)
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}
		else
		{
			uibuttonAnimate.onPointEnter = (FuncDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(FuncDelegate));
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerDown(IntPtr L)
	{
		// Exactly two stack values are required: the component and a PointerEventData.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIButtonAnimate");
		// The event data comes from Lua as a .NET object and is cast to PointerEventData.
		PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		uibuttonAnimate.OnPointerDown(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIButtonAnimate");
		PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		uibuttonAnimate.OnPointerUp(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerExit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIButtonAnimate");
		PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		uibuttonAnimate.OnPointerExit(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerEnter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIButtonAnimate");
		PointerEventData eventData = (PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(PointerEventData));
		uibuttonAnimate.OnPointerEnter(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateSelected(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIButtonAnimate uibuttonAnimate = (UIButtonAnimate)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIButtonAnimate");
		// Unlike the four pointer methods, OnUpdateSelected takes the broader BaseEventData type.
		BaseEventData eventData = (BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(BaseEventData));
		uibuttonAnimate.OnUpdateSelected(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Non-Unity values become null through the as casts, so two such values compare equal here
		// as well.
		bool flag = x == y;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	/// <summary>
	/// This is the cached Type that GetClassType pushes.
	/// </summary>
	private static Type classType = typeof(UIButtonAnimate);
}
