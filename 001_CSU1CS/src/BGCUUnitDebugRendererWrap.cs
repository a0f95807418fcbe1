/*
 * Registers BGCUUnitDebugRenderer in Lua with no fields and only New, GetClassType and equality;
 * New raises an error, so Lua can identify and compare existing renderers but not create them.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BGCUUnitDebugRenderer: New.
/// </summary>
public class BGCUUnitDebugRendererWrap
{
	private static Type classType = typeof(BGCUUnitDebugRenderer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBGCUUnitDebugRenderer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "BGCUUnitDebugRenderer", typeof(BGCUUnitDebugRenderer), methods, fields, typeof(WELLANOMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGCUUnitDebugRenderer(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BGCUUnitDebugRenderer class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type of BGCUUnitDebugRenderer as one return value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both values go through an as cast, so a destroyed renderer or a non-Unity value compares
		// equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
