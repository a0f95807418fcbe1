/*
 * Binds GSShadowMapCacheCtrl to Lua with MonoBehaviour as its base. New always errors,
 * UseShadowMapCache works on an instance and EnableStaticShadowMap is static. shadowMapCaches and
 * shadowIntensity are instance fields, so each accessor first fetches the object from slot 1 and
 * raises a Lua error when it is null, choosing the message by whether slot 1 is a table. Getters
 * push the current value, and setters read the new value from slot 3.
 */
using LuaInterface;

public class GSShadowMapCacheCtrlWrap
{
	public GSShadowMapCacheCtrlWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("UseShadowMapCache", (LuaInterface.LuaCSFunction)GSShadowMapCacheCtrlWrap.UseShadowMapCache),
			new LuaMethod("EnableStaticShadowMap", (LuaInterface.LuaCSFunction)GSShadowMapCacheCtrlWrap.EnableStaticShadowMap),
			new LuaMethod("New", (LuaInterface.LuaCSFunction)GSShadowMapCacheCtrlWrap._CreateGSShadowMapCacheCtrl),
			new LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)GSShadowMapCacheCtrlWrap.GetClassType),
			new LuaMethod("__eq", (LuaInterface.LuaCSFunction)GSShadowMapCacheCtrlWrap.Lua_Eq)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("shadowMapCaches", (LuaInterface.LuaCSFunction)GSShadowMapCacheCtrlWrap.get_shadowMapCaches, (LuaInterface.LuaCSFunction)GSShadowMapCacheCtrlWrap.set_shadowMapCaches),
			new LuaField("shadowIntensity", (LuaInterface.LuaCSFunction)GSShadowMapCacheCtrlWrap.get_shadowIntensity, (LuaInterface.LuaCSFunction)GSShadowMapCacheCtrlWrap.set_shadowIntensity)
		};
		LuaScriptMgr.RegisterLib(L, "GSShadowMapCacheCtrl", typeof(GSShadowMapCacheCtrl), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGSShadowMapCacheCtrl(System.IntPtr L)
	{
		// Scripts cannot construct this component; New only raises an error.
		LuaDLL.luaL_error(L, "GSShadowMapCacheCtrl class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, GSShadowMapCacheCtrlWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_shadowMapCaches(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		// The explicit cast lets null through to the check below, while a non-null object of
		// another type throws an InvalidCastException here.
		GSShadowMapCacheCtrl gSShadowMapCacheCtrl = (GSShadowMapCacheCtrl)obj;
		if (gSShadowMapCacheCtrl == null)
		{
			// A table in slot 1 gets the unknown-member message; any other type gets the nil-index
			// message.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadowMapCaches");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadowMapCaches on a nil value");
			}
		}
		// PushArray hands the whole StaticShadowMap array to Lua as one result.
		LuaScriptMgr.PushArray(L, gSShadowMapCacheCtrl.shadowMapCaches);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_shadowIntensity(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GSShadowMapCacheCtrl gSShadowMapCacheCtrl = (GSShadowMapCacheCtrl)obj;
		if (gSShadowMapCacheCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadowIntensity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadowIntensity on a nil value");
			}
		}
		LuaScriptMgr.Push(L, gSShadowMapCacheCtrl.shadowIntensity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_shadowMapCaches(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GSShadowMapCacheCtrl gSShadowMapCacheCtrl = (GSShadowMapCacheCtrl)obj;
		if (gSShadowMapCacheCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadowMapCaches");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadowMapCaches on a nil value");
			}
		}
		// GetArrayObject converts the Lua value in slot 3 into a StaticShadowMap array, which
		// replaces the field's current array.
		gSShadowMapCacheCtrl.shadowMapCaches = LuaScriptMgr.GetArrayObject<GSShadowMapCacheCtrl.StaticShadowMap>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_shadowIntensity(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GSShadowMapCacheCtrl gSShadowMapCacheCtrl = (GSShadowMapCacheCtrl)obj;
		if (gSShadowMapCacheCtrl == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadowIntensity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadowIntensity on a nil value");
			}
		}
		// The Lua number is narrowed from double to float.
		gSShadowMapCacheCtrl.shadowIntensity = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UseShadowMapCache(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is the component and slot 2 the index, truncated to int, so 1.8 selects 1.
		GSShadowMapCacheCtrl gSShadowMapCacheCtrl = (GSShadowMapCacheCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSShadowMapCacheCtrl");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		gSShadowMapCacheCtrl.UseShadowMapCache(index);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EnableStaticShadowMap(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// This is a static call: the flag is in slot 1 and no instance is read, so the count of 1
		// rejects colon calls.
		bool flag = LuaScriptMgr.GetBoolean(L, 1);
		GSShadowMapCacheCtrl.EnableStaticShadowMap(flag);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Non-Unity values become null through 'as', and Unity's == treats destroyed objects as
		// null, so two destroyed components compare equal.
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj == x;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	private static System.Type classType = typeof(GSShadowMapCacheCtrl);
}
