/*
 * Exposes UILanguageImageCtrl to Lua: SetImageList, the imageList field, and the shared New,
 * GetClassType and __eq entries, registered under "UILanguageImageCtrl" with WELLANOMonoBehaviour
 * as the base type. Each callback takes the component from stack index 1 and returns the number of
 * values it pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for UILanguageImageCtrl: its methods and a getter and setter per field.
/// </summary>
public class UILanguageImageCtrlWrap
{
	private static Type classType = typeof(UILanguageImageCtrl);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetImageList", SetImageList),
			new LuaMethod("New", _CreateUILanguageImageCtrl),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("imageList", get_imageList, set_imageList),
		};

		LuaScriptMgr.RegisterLib(L, "UILanguageImageCtrl", typeof(UILanguageImageCtrl), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUILanguageImageCtrl(IntPtr L)
	{
		// Lua can't create this component; "New" always raises this error.
		LuaDLL.luaL_error(L, "UILanguageImageCtrl class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_imageList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UILanguageImageCtrl obj = (UILanguageImageCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name imageList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index imageList on a nil value");
			}
		}

		// The list goes to Lua as a C# object reference (PushObject), not as a Lua table.
		LuaScriptMgr.PushObject(L, obj.imageList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_imageList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UILanguageImageCtrl obj = (UILanguageImageCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name imageList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index imageList on a nil value");
			}
		}

		// The value at index 3 is fetched as a List<Sprite> object and cast to that type.
		obj.imageList = (System.Collections.Generic.List<UnityEngine.Sprite>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Sprite>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetImageList(IntPtr L)
	{
		// Two values: self and a table of strings, which GetArrayString turns into a string[].
		LuaScriptMgr.CheckArgsCount(L, 2);
		UILanguageImageCtrl obj = (UILanguageImageCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILanguageImageCtrl");
		string[] arg0 = LuaScriptMgr.GetArrayString(L, 2);
		obj.SetImageList(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Non-Unity values become null, so two of them compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
