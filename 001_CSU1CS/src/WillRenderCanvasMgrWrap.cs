/*
 * Registers WillRenderCanvasMgr for Lua with MonoBehaviour as its parent type. It has a read-only
 * Instance field, Regist and UnRegist, and __eq. Regist and UnRegist each take the manager, a
 * callback and a number. A Lua function passed as the callback is wrapped in a
 * Canvas.WillRenderCanvases delegate. Any other value is fetched as an existing delegate object.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WillRenderCanvasMgr: its methods and a getter and setter per field.
/// </summary>
public class WillRenderCanvasMgrWrap
{
	private static Type classType = typeof(WillRenderCanvasMgr);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Regist", Regist),
			new LuaMethod("UnRegist", UnRegist),
			new LuaMethod("New", _CreateWillRenderCanvasMgr),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "WillRenderCanvasMgr", typeof(WillRenderCanvasMgr), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWillRenderCanvasMgr(IntPtr L)
	{
		LuaDLL.luaL_error(L, "WillRenderCanvasMgr class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, WillRenderCanvasMgr.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Regist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Slot 1 must hold the manager itself, which is why the method is called with ":" from
		// Lua. The check is done by GetUnityObjectSelf.
		WillRenderCanvasMgr obj = (WillRenderCanvasMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WillRenderCanvasMgr");
		UnityEngine.Canvas.WillRenderCanvases arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);

		// When the callback is not a Lua function, it is taken as a ready C# delegate of the
		// expected type.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Canvas.WillRenderCanvases)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Canvas.WillRenderCanvases));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// When Unity invokes this delegate, it does not call Lua at once. It hands
			// LuaDelegateColletor a closure that later makes a protected call to func with no
			// arguments and no results.
			arg0 = () =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					func.PCall(top, 0);
					func.EndPCall(top);
				});
			};
		}

		// The third argument is truncated toward zero before being passed on.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.Regist(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnRegist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WillRenderCanvasMgr obj = (WillRenderCanvasMgr)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WillRenderCanvasMgr");
		UnityEngine.Canvas.WillRenderCanvases arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (UnityEngine.Canvas.WillRenderCanvases)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Canvas.WillRenderCanvases));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// This builds a new wrapper delegate, separate from the one Regist created for the
			// same Lua function.
			arg0 = () =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					func.PCall(top, 0);
					func.EndPCall(top);
				});
			};
		}

		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.UnRegist(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's == overload on UnityEngine.Object decides, so a destroyed manager compares equal
		// to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
