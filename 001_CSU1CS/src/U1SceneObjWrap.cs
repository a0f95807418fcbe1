/*
 * Exposes the U1SceneObj component to Lua with MonoBehaviour as its base. It binds SetVisible on
 * an instance, equality through __eq, and the static s_sceneEfxs list, which Lua reads and
 * replaces as a whole.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for U1SceneObj: its methods and a getter and setter per field.
/// </summary>
public class U1SceneObjWrap
{
	private static Type classType = typeof(U1SceneObj);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetVisible", SetVisible),
			new LuaMethod("New", _CreateU1SceneObj),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("s_sceneEfxs", get_s_sceneEfxs, set_s_sceneEfxs),
		};

		LuaScriptMgr.RegisterLib(L, "U1SceneObj", typeof(U1SceneObj), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateU1SceneObj(IntPtr L)
	{
		// U1SceneObj is a component, so Lua cannot build one with New; the call raises a Lua error
		// instead.
		LuaDLL.luaL_error(L, "U1SceneObj class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_s_sceneEfxs(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, U1SceneObj.s_sceneEfxs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_s_sceneEfxs(IntPtr L)
	{
		// Assigning a new list replaces the one that Awake adds to and OnDestroy removes from.
		// Objects registered before the swap are then no longer in s_sceneEfxs.
		U1SceneObj.s_sceneEfxs = (System.Collections.Generic.List<U1SceneObj>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<U1SceneObj>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVisible(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The call uses method syntax, so the U1SceneObj is at index 1 and the visibility flag at
		// index 2.
		U1SceneObj obj = (U1SceneObj)LuaScriptMgr.GetUnityObjectSelf(L, 1, "U1SceneObj");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetVisible(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The comparison uses UnityEngine.Object's == operator, so a destroyed object counts as
		// equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
