/*
 * Gives Lua scripts access to BGLoadedAssetBundle, an object that holds an AssetBundle and a
 * reference count. Register exposes a two-argument constructor, the class type, and read/write
 * accessors for refCount and bundle. Unlike static wrappers, each accessor first gets the target
 * object from stack slot 1. It raises a Lua error when that slot holds no such object; otherwise
 * it reads or writes the field on that instance.
 */
using System;
using LuaInterface;

public class BGLoadedAssetBundleWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBGLoadedAssetBundle), 
			new LuaMethod("GetClassType", GetClassType), 
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("refCount", get_refCount, set_refCount), 
			new LuaField("bundle", get_bundle, set_bundle), 
		};

		LuaScriptMgr.RegisterLib(L, "BGLoadedAssetBundle", typeof(BGLoadedAssetBundle), methods, fields, typeof(System.Object));
	}

	static Type classType = typeof(BGLoadedAssetBundle);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBGLoadedAssetBundle(IntPtr L)
	{
		// The argument count comes from the height of the Lua stack.
		int count = LuaDLL.lua_gettop_32(L);

		// Exactly two arguments are accepted: the bundle at slot 1 and the initial count at slot
		// 2. The int cast turns a Lua number such as 1.9 into a count of 1.
		if (count == 2)
		{
			UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.AssetBundle));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			BGLoadedAssetBundle obj = new BGLoadedAssetBundle(arg0,arg1);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BGLoadedAssetBundle.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_refCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGLoadedAssetBundle obj = (BGLoadedAssetBundle)o;

		// A null object gives one of two messages. A table at slot 1 means a Lua table without
		// this member; anything else is reported as indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name refCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index refCount on a nil value");
			}
		}

		// The count is pushed as a number, so Lua gets a copy and changing it in Lua does not
		// touch the object.
		LuaScriptMgr.Push(L, obj.refCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGLoadedAssetBundle obj = (BGLoadedAssetBundle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bundle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_refCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGLoadedAssetBundle obj = (BGLoadedAssetBundle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name refCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index refCount on a nil value");
			}
		}

		// The new count is read from slot 3 and truncated to int. There is no range check, so zero
		// or negative counts are stored as given.
		obj.refCount=(int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGLoadedAssetBundle obj = (BGLoadedAssetBundle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bundle on a nil value");
			}
		}

		// The bundle is read from slot 3 as a Unity AssetBundle, and the object's bundle field is
		// replaced with it.
		obj.bundle=(UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AssetBundle));
		return 0;
	}
}
