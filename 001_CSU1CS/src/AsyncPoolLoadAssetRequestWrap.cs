/*
 * Exposes AsyncPoolLoadAssetRequest to Lua. Register installs its methods and the id field under
 * the class name, with BaseAsyncPoolLoadAssetRequest as the base type. Each method callback takes
 * the request from stack index 1, calls it and pushes any result. New chooses between two
 * three-argument constructors by the type of the first argument.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for AsyncPoolLoadAssetRequest: its methods and a getter and setter per field.
/// </summary>
public class AsyncPoolLoadAssetRequestWrap
{
	private static Type classType = typeof(AsyncPoolLoadAssetRequest);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("IsDone", IsDone),
			new LuaMethod("Update", Update),
			new LuaMethod("Abort", Abort),
			new LuaMethod("GetAsset", GetAsset),
			new LuaMethod("New", _CreateAsyncPoolLoadAssetRequest),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
		};

		LuaScriptMgr.RegisterLib(L, "AsyncPoolLoadAssetRequest", typeof(AsyncPoolLoadAssetRequest), methods, fields, typeof(BaseAsyncPoolLoadAssetRequest));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAsyncPoolLoadAssetRequest(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// A Unity object is tried before a load operation; three arguments of neither shape, or
		// any other count, end in the Lua error below.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Object), typeof(string), typeof(BGObjectPoolManager)))
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			BGObjectPoolManager arg2 = (BGObjectPoolManager)LuaScriptMgr.GetUnityObject(L, 3, typeof(BGObjectPoolManager));
			AsyncPoolLoadAssetRequest o = new AsyncPoolLoadAssetRequest(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(BaseABAsyncLoadAssetOperation), typeof(string), typeof(BGObjectPoolManager)))
		{
			BaseABAsyncLoadAssetOperation arg0 = (BaseABAsyncLoadAssetOperation)LuaScriptMgr.GetNetObject(L, 1, typeof(BaseABAsyncLoadAssetOperation));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			BGObjectPoolManager arg2 = (BGObjectPoolManager)LuaScriptMgr.GetUnityObject(L, 3, typeof(BGObjectPoolManager));
			AsyncPoolLoadAssetRequest o = new AsyncPoolLoadAssetRequest(arg0, arg1, arg2);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: AsyncPoolLoadAssetRequest.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)o;

		// A null self is reported as an unknown member when the value is a table, and as indexing
		// nil otherwise.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// The id is returned to Lua as a number.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// The new value is the third stack slot, after the object and the key; the int cast
		// truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsDone(IntPtr L)
	{
		// Only the request itself is expected on the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolLoadAssetRequest");
		bool o = obj.IsDone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolLoadAssetRequest");
		// The boolean from Update is handed back to Lua as the single return value.
		bool o = obj.Update();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Abort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolLoadAssetRequest");
		obj.Abort();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolLoadAssetRequest obj = (AsyncPoolLoadAssetRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolLoadAssetRequest");
		// The loaded asset is pushed as a Unity object reference.
		UnityEngine.Object o = obj.GetAsset();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
