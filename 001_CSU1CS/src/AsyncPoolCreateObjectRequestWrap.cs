/*
 * Exposes AsyncPoolCreateObjectRequest to Lua. Register installs a method table and the onPreOrder
 * field under the class name, with BaseAsyncPoolLoadAssetRequest as the base type. Each callback
 * reads its arguments from the Lua stack, calls the request and pushes any result back as the
 * call's return value. New picks one of two constructors from the argument types. The onPreOrder
 * setter turns a Lua function into a delegate that forwards both callback values to that function.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for AsyncPoolCreateObjectRequest: its methods and a getter and setter per field.
/// </summary>
public class AsyncPoolCreateObjectRequestWrap
{
	/// <summary>
	/// Pushed by GetClassType so Lua code can obtain the System.Type of the request.
	/// </summary>
	private static Type classType = typeof(AsyncPoolCreateObjectRequest);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Update", Update),
			new LuaMethod("IsDone", IsDone),
			new LuaMethod("Abort", Abort),
			new LuaMethod("GetObject", GetObject),
			new LuaMethod("DelayDestroy", DelayDestroy),
			new LuaMethod("New", _CreateAsyncPoolCreateObjectRequest),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("onPreOrder", get_onPreOrder, set_onPreOrder),
		};

		// Naming the base type lets Lua reach members registered for BaseAsyncPoolLoadAssetRequest
		// through this class.
		LuaScriptMgr.RegisterLib(L, "AsyncPoolCreateObjectRequest", typeof(AsyncPoolCreateObjectRequest), methods, fields, typeof(BaseAsyncPoolLoadAssetRequest));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAsyncPoolCreateObjectRequest(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// Both overloads take six arguments, so they are told apart by the first one; a load
		// operation is tried before a GameObject.
		if (count == 6 && LuaScriptMgr.CheckTypes(L, 1, typeof(BaseABAsyncLoadAssetOperation), typeof(string), typeof(BGPoolEntry.KeepType), typeof(BGPoolEntry.ResType), typeof(BGObjectPoolManager), typeof(int)))
		{
			BaseABAsyncLoadAssetOperation arg0 = (BaseABAsyncLoadAssetOperation)LuaScriptMgr.GetNetObject(L, 1, typeof(BaseABAsyncLoadAssetOperation));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			BGPoolEntry.KeepType arg2 = (BGPoolEntry.KeepType)LuaScriptMgr.GetNetObject(L, 3, typeof(BGPoolEntry.KeepType));
			BGPoolEntry.ResType arg3 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 4, typeof(BGPoolEntry.ResType));
			BGObjectPoolManager arg4 = (BGObjectPoolManager)LuaScriptMgr.GetUnityObject(L, 5, typeof(BGObjectPoolManager));
			// The Lua number is cast to int, so any fraction is dropped.
			int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
			AsyncPoolCreateObjectRequest o = new AsyncPoolCreateObjectRequest(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		if (count == 6 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string), typeof(BGPoolEntry.KeepType), typeof(BGPoolEntry.ResType), typeof(BGObjectPoolManager), typeof(int)))
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			BGPoolEntry.KeepType arg2 = (BGPoolEntry.KeepType)LuaScriptMgr.GetNetObject(L, 3, typeof(BGPoolEntry.KeepType));
			BGPoolEntry.ResType arg3 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 4, typeof(BGPoolEntry.ResType));
			BGObjectPoolManager arg4 = (BGObjectPoolManager)LuaScriptMgr.GetUnityObject(L, 5, typeof(BGObjectPoolManager));
			int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
			AsyncPoolCreateObjectRequest o = new AsyncPoolCreateObjectRequest(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}

		// Reached when there are not six arguments or the first argument matches neither
		// constructor form.
		LuaDLL.luaL_error(L, "invalid arguments to method: AsyncPoolCreateObjectRequest.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onPreOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)o;

		// A null self is reported as an unknown member when the value is a table, and as indexing
		// nil otherwise.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPreOrder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPreOrder on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onPreOrder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onPreOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onPreOrder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onPreOrder on a nil value");
			}
		}

		// The value being assigned sits at stack index 3, after the object and the field name.
		PreOrderDel arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			// Any value that is not a Lua function is taken as an existing PreOrderDel object.
			arg0 = (PreOrderDel)LuaScriptMgr.GetNetObject(L, 3, typeof(PreOrderDel));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// The wrapper does not call the Lua function directly. Each invocation hands
			// LuaDelegateColletor.AddFuncDelegate a closure that pushes param0 and param1 and
			// makes a protected call with two arguments.
			arg0 = (param0, param1) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(top, 2);
					func.EndPCall(top);
				});
			};
		}

		obj.onPreOrder = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		// Only the request itself is expected on the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolCreateObjectRequest");
		// The boolean result goes back to Lua as the single return value.
		bool o = obj.Update();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsDone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolCreateObjectRequest");
		bool o = obj.IsDone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Abort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolCreateObjectRequest");
		obj.Abort();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolCreateObjectRequest");
		// The created object is returned to Lua as a Unity object reference.
		UnityEngine.Object o = obj.GetObject();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DelayDestroy(IntPtr L)
	{
		// Two arguments are expected: the request and the delay.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AsyncPoolCreateObjectRequest obj = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObjectSelf(L, 1, "AsyncPoolCreateObjectRequest");
		// The delay is read as a Lua number and narrowed to float before DelayDestroy is called.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.DelayDestroy(arg0);
		return 0;
	}
}
