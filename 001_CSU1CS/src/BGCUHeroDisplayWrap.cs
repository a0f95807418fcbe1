/*
 * Exposes BGCUHeroDisplay to Lua: Register builds a method table and a field table and hands both
 * to LuaScriptMgr.RegisterLib with BGCUCompElement as the base type. Each static callback reads
 * its arguments off the Lua stack, calls the matching member and returns how many values it
 * pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BGCUHeroDisplay: its methods and a getter and setter per field.
/// </summary>
public class BGCUHeroDisplayWrap
{
	private static Type classType = typeof(BGCUHeroDisplay);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnDisable", OnDisable),
			new LuaMethod("New", _CreateBGCUHeroDisplay),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("canCastHeroSkill", get_canCastHeroSkill, set_canCastHeroSkill),
		};

		LuaScriptMgr.RegisterLib(L, "BGCUHeroDisplay", typeof(BGCUHeroDisplay), methods, fields, typeof(BGCUCompElement));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGCUHeroDisplay(IntPtr L)
	{
		// New takes exactly one argument, the BGCUCompCache that the constructor receives.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUCompCache arg0 = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 1, typeof(BGCUCompCache));
		BGCUHeroDisplay o = new BGCUHeroDisplay(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_canCastHeroSkill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUHeroDisplay obj = (BGCUHeroDisplay)o;

		// A null target means the value at index 1 was not a BGCUHeroDisplay; a table gets an
		// unknown-member error and anything else a nil-index error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name canCastHeroSkill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index canCastHeroSkill on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.canCastHeroSkill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_canCastHeroSkill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUHeroDisplay obj = (BGCUHeroDisplay)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name canCastHeroSkill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index canCastHeroSkill on a nil value");
			}
		}

		// In a field assignment Lua passes the object, the key and the new value, so the value is
		// read from index 3.
		obj.canCastHeroSkill = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDisable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The object is fetched with GetNetObjectSelf rather than the Unity variant, since
		// BGCUHeroDisplay is built with new in the constructor callback above.
		BGCUHeroDisplay obj = (BGCUHeroDisplay)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUHeroDisplay");
		obj.OnDisable();
		return 0;
	}
}
