/*
 * Exposes the BGObjectPoolManager component to Lua as a library of the same name whose base is
 * MonoBehaviour. Register lists the method callbacks and two fields. Each callback takes self from
 * slot 1 with GetUnityObjectSelf, converts the remaining stack slots to C# types, calls the
 * manager, and pushes at most one result, returning the number it pushed. Where a method has
 * overloads, the overload is chosen only by argument count. A callback parameter accepts either a
 * Lua function, which is wrapped in a C# delegate that calls back into Lua, or an existing
 * delegate object. Lua cannot construct the manager and reaches it only through GetInstance or the
 * read-only Instance field.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for BGObjectPoolManager: its methods and a getter and setter per field.
/// </summary>
public class BGObjectPoolManagerWrap
{
	/// <summary>
	/// Cached so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(BGObjectPoolManager);

	/// <summary>
	/// Each string is the name Lua code uses to call the method. The __eq entry installs Lua_Eq as
	/// the equality metamethod, so Lua's == on two manager values is decided by Lua_Eq.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("UnloadAsset", UnloadAsset),
			new LuaMethod("IsPrefabAssetExist", IsPrefabAssetExist),
			new LuaMethod("PreloadResources", PreloadResources),
			new LuaMethod("DisablePreload", DisablePreload),
			new LuaMethod("GetAssetBundleNameWithSceneName", GetAssetBundleNameWithSceneName),
			new LuaMethod("InstantiateObject", InstantiateObject),
			new LuaMethod("InstantiateGameObject", InstantiateGameObject),
			new LuaMethod("InstantiateObjectWithoutPooled", InstantiateObjectWithoutPooled),
			new LuaMethod("InstantiateObejctFromBundle", InstantiateObejctFromBundle),
			new LuaMethod("InstantiateObejctFromBundleWithoutPooled", InstantiateObejctFromBundleWithoutPooled),
			new LuaMethod("CreateUIObject", CreateUIObject),
			new LuaMethod("InstantiateByPrototype", InstantiateByPrototype),
			new LuaMethod("InstantiateMultiByPrototype", InstantiateMultiByPrototype),
			new LuaMethod("PreOrderGameObject", PreOrderGameObject),
			new LuaMethod("AsyncCreateObject", AsyncCreateObject),
			new LuaMethod("CreateLoader", CreateLoader),
			new LuaMethod("Destroy", Destroy),
			new LuaMethod("IsPooledObject", IsPooledObject),
			new LuaMethod("IsPooledInstReachLimit", IsPooledInstReachLimit),
			new LuaMethod("GetItemCount", GetItemCount),
			new LuaMethod("KeepInstsInPool", KeepInstsInPool),
			new LuaMethod("GetCountByType", GetCountByType),
			new LuaMethod("GetPoolCountByType", GetPoolCountByType),
			new LuaMethod("GetRecycleInfo", GetRecycleInfo),
			new LuaMethod("ResetRecycleInfo", ResetRecycleInfo),
			new LuaMethod("CheckRecycleDone", CheckRecycleDone),
			new LuaMethod("UpdateRecycleSetting", UpdateRecycleSetting),
			new LuaMethod("ReleaseRes", ReleaseRes),
			new LuaMethod("ReleaseUnusedObjectInsts", ReleaseUnusedObjectInsts),
			new LuaMethod("ReleaseUnusedSpecifyTypeObjects", ReleaseUnusedSpecifyTypeObjects),
			new LuaMethod("RemoveInBundleEntry", RemoveInBundleEntry),
			new LuaMethod("SetParticleLod", SetParticleLod),
			new LuaMethod("PrintDebugInfo", PrintDebugInfo),
			new LuaMethod("PrintState", PrintState),
			new LuaMethod("LogMemUse", LogMemUse),
			new LuaMethod("LogErrEntry", LogErrEntry),
			new LuaMethod("New", _CreateBGObjectPoolManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// onAsyncCreateInst has both a getter and a setter. Instance has a null setter, so Lua can
		// only read it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onAsyncCreateInst", get_onAsyncCreateInst, set_onAsyncCreateInst),
			new LuaField("Instance", get_Instance, null),
		};

		// Registering with MonoBehaviour as the base lets Lua code use the members of the Unity
		// base types on the manager.
		LuaScriptMgr.RegisterLib(L, "BGObjectPoolManager", typeof(BGObjectPoolManager), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGObjectPoolManager(IntPtr L)
	{
		// Always raises a Lua error. The manager is a Unity component, which Unity does not create
		// with new, so Lua must use GetInstance or Instance instead.
		LuaDLL.luaL_error(L, "BGObjectPoolManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onAsyncCreateInst(IntPtr L)
	{
		// Reads the target from slot 1. When no object comes back, the error message tells a Lua
		// table, which lacks this member, apart from any other value, which is treated as indexing
		// nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGObjectPoolManager obj = (BGObjectPoolManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onAsyncCreateInst");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onAsyncCreateInst on a nil value");
			}
		}

		// Pushes the delegate that is currently stored, which may be one that an earlier Lua
		// assignment wrapped.
		LuaScriptMgr.Push(L, obj.onAsyncCreateInst);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onAsyncCreateInst(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGObjectPoolManager obj = (BGObjectPoolManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onAsyncCreateInst");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onAsyncCreateInst on a nil value");
			}
		}

		// The new value is read from slot 3. When it is not a Lua function it is converted as a
		// .NET Action<string>; otherwise the Lua function is wrapped below.
		System.Action<string> arg0 = null;
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Action<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<string>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Each time the wrapper is invoked with a string, it passes a closure to
			// LuaDelegateColletor.AddFuncDelegate. That closure pushes the string and calls the
			// Lua function with one argument between BeginPCall and EndPCall. The closure captures
			// L and func from this setter call, so the Lua function stays referenced while the
			// manager holds the delegate.
			arg0 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		// A plain assignment: it replaces any earlier handler and does not chain to it.
		obj.onAsyncCreateInst = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		// Static property, so no self is read from the stack.
		LuaScriptMgr.Push(L, BGObjectPoolManager.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// GetInstance is static and takes no arguments. The component goes back through Push,
		// unlike the plain objects that PushObject handles elsewhere.
		BGObjectPoolManager o = BGObjectPoolManager.GetInstance();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAsset(IntPtr L)
	{
		// A count of 3 is self, the asset name and the boolean flag, in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.UnloadAsset(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsPrefabAssetExist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.IsPrefabAssetExist(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreloadResources(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// KeepType and ResType are read with GetNetObject against their enum types rather than
		// with GetNumber, so each slot must hold a value that converts to that enum.
		BGPoolEntry.KeepType arg1 = (BGPoolEntry.KeepType)LuaScriptMgr.GetNetObject(L, 3, typeof(BGPoolEntry.KeepType));
		BGPoolEntry.ResType arg2 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 4, typeof(BGPoolEntry.ResType));
		obj.PreloadResources(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DisablePreload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.DisablePreload(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAssetBundleNameWithSceneName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string o = obj.GetAssetBundleNameWithSceneName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InstantiateObject(IntPtr L)
	{
		// The count includes self. For example, manager:InstantiateObject("path") gives 2 and
		// selects the one-argument overload, while adding a boolean gives 3. Slot 3 is not
		// type-checked, so whatever it holds is read as a boolean, and any other count raises an
		// error.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 2)
		{
			BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Object o = obj.InstantiateObject(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		if (count == 3)
		{
			BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			UnityEngine.Object o = obj.InstantiateObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BGObjectPoolManager.InstantiateObject");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InstantiateGameObject(IntPtr L)
	{
		// Two overloads are chosen the same way by count: the path alone, or the path plus a
		// ResType in slot 3.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 2)
		{
			BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.GameObject o = obj.InstantiateGameObject(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		if (count == 3)
		{
			BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			BGPoolEntry.ResType arg1 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 3, typeof(BGPoolEntry.ResType));
			UnityEngine.GameObject o = obj.InstantiateGameObject(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BGObjectPoolManager.InstantiateGameObject");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InstantiateObjectWithoutPooled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Calls the non-pooled variant of the path instantiation and takes only self and the path.
		UnityEngine.GameObject o = obj.InstantiateObjectWithoutPooled(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InstantiateObejctFromBundle(IntPtr L)
	{
		// Only 3 or 5 arguments are accepted. There is no four-argument form, so passing self,
		// path, bundle and the boolean without a ResType raises the error below.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 3)
		{
			BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			string arg1 = LuaScriptMgr.GetLuaString(L, 3);
			UnityEngine.GameObject o = obj.InstantiateObejctFromBundle(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		if (count == 5)
		{
			BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			string arg1 = LuaScriptMgr.GetLuaString(L, 3);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
			BGPoolEntry.ResType arg3 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 5, typeof(BGPoolEntry.ResType));
			UnityEngine.GameObject o = obj.InstantiateObejctFromBundle(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BGObjectPoolManager.InstantiateObejctFromBundle");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InstantiateObejctFromBundleWithoutPooled(IntPtr L)
	{
		// The non-pooled bundle variant takes exactly self and the two strings.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.GameObject o = obj.InstantiateObejctFromBundleWithoutPooled(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateUIObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.GameObject o = obj.CreateUIObject(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InstantiateByPrototype(IntPtr L)
	{
		// Seven slots: self, two strings, a GameObject, KeepType, ResType, and a PreOrderDel
		// callback in slot 7.
		LuaScriptMgr.CheckArgsCount(L, 7);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.GameObject));
		BGPoolEntry.KeepType arg3 = (BGPoolEntry.KeepType)LuaScriptMgr.GetNetObject(L, 5, typeof(BGPoolEntry.KeepType));
		BGPoolEntry.ResType arg4 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 6, typeof(BGPoolEntry.ResType));
		PreOrderDel arg5 = null;
		LuaTypes funcType7 = LuaDLL.lua_type_32(L, 7);

		if (funcType7 != LuaTypes.LUA_TFUNCTION)
		{
			arg5 = (PreOrderDel)LuaScriptMgr.GetNetObject(L, 7, typeof(PreOrderDel));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 7);
			// The wrapper pushes param0 with Push and param1 with PushObject, calls the Lua
			// function with two arguments through LuaDelegateColletor, and returns nothing to C#.
			arg5 = (param0, param1) =>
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

		// Whatever InstantiateByPrototype returns is pushed as this call's single result.
		UnityEngine.Object o = obj.InstantiateByPrototype(arg0, arg1, arg2, arg3, arg4, arg5);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InstantiateMultiByPrototype(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 8);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.GameObject));
		BGPoolEntry.KeepType arg3 = (BGPoolEntry.KeepType)LuaScriptMgr.GetNetObject(L, 5, typeof(BGPoolEntry.KeepType));
		BGPoolEntry.ResType arg4 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 6, typeof(BGPoolEntry.ResType));
		// The count is read as a double from Lua and truncated, so 4.9 becomes 4.
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 7);
		PreOrderDel arg6 = null;
		LuaTypes funcType8 = LuaDLL.lua_type_32(L, 8);

		if (funcType8 != LuaTypes.LUA_TFUNCTION)
		{
			arg6 = (PreOrderDel)LuaScriptMgr.GetNetObject(L, 8, typeof(PreOrderDel));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 8);
			arg6 = (param0, param1) =>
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

		// Nothing is pushed back for the objects this call builds. Lua sees them only through the
		// callback in slot 8.
		obj.InstantiateMultiByPrototype(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreOrderGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// The callback sits in slot 4 and the boolean is read from slot 5 only after it, so Lua
		// must pass them in that order.
		BGObjectPoolManager.PreOrderDoneDel arg2 = null;
		LuaTypes funcType4 = LuaDLL.lua_type_32(L, 4);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (BGObjectPoolManager.PreOrderDoneDel)LuaScriptMgr.GetNetObject(L, 4, typeof(BGObjectPoolManager.PreOrderDoneDel));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(delegate
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		obj.PreOrderGameObject(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsyncCreateObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		BGPoolEntry.KeepType arg1 = (BGPoolEntry.KeepType)LuaScriptMgr.GetNetObject(L, 3, typeof(BGPoolEntry.KeepType));
		BGPoolEntry.ResType arg2 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 4, typeof(BGPoolEntry.ResType));
		// The request is pushed with PushObject as a plain object. Lua can hold it and later pass
		// it to CreateLoader, which reads this same type from slot 3.
		AsyncPoolCreateObjectRequest o = obj.AsyncCreateObject(arg0, arg1, arg2);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateLoader(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		AsyncPoolCreateObjectRequest arg1 = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObject(L, 3, typeof(AsyncPoolCreateObjectRequest));
		// The third argument is a double from Lua narrowed to float.
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		UnityEngine.GameObject o = obj.CreateLoader(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Destroy(IntPtr L)
	{
		// Two overloads are chosen by count: 2 for self and object, or 3 with a float in slot 3
		// for the delayed overload.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 2)
		{
			BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Object));
			obj.Destroy(arg0);
			return 0;
		}
		if (count == 3)
		{
			BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Object));
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.Destroy(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BGObjectPoolManager.Destroy");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsPooledObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.IsPooledObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsPooledInstReachLimit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The integer limit in slot 3 is truncated from the Lua number.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.IsPooledInstReachLimit(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetItemCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int o = obj.GetItemCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int KeepInstsInPool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns nothing to Lua; the name and count are passed straight to the manager.
		obj.KeepInstsInPool(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCountByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		// Type queries here take an int key, whereas ReleaseUnusedSpecifyTypeObjects takes a
		// ResType enum.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetCountByType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPoolCountByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetPoolCountByType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRecycleInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		// The recycle info object is pushed with PushObject. ResetRecycleInfo and CheckRecycleDone
		// take only self and act on the manager's own recycle state.
		BGPoolRecycleInfo o = obj.GetRecycleInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetRecycleInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		obj.ResetRecycleInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckRecycleDone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		bool o = obj.CheckRecycleDone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateRecycleSetting(IntPtr L)
	{
		// Five slots in a fixed order: self, then an int, two floats and a boolean. The floats are
		// narrowed from Lua doubles.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
		obj.UpdateRecycleSetting(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.ReleaseRes(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseUnusedObjectInsts(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ReleaseUnusedObjectInsts(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseUnusedSpecifyTypeObjects(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		// Unlike the int-keyed count queries, the type here is read as a ResType enum, followed by
		// a boolean.
		BGPoolEntry.ResType arg0 = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 2, typeof(BGPoolEntry.ResType));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.ReleaseUnusedSpecifyTypeObjects(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveInBundleEntry(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Takes only self and a name string, and pushes nothing back.
		obj.RemoveInBundleEntry(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetParticleLod(IntPtr L)
	{
		// SetParticleLod and the diagnostic calls below it take only self and push nothing back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		obj.SetParticleLod();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrintDebugInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		obj.PrintDebugInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrintState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		obj.PrintState();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LogMemUse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		obj.LogMemUse();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LogErrEntry(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGObjectPoolManager");
		obj.LogErrEntry();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a Unity object into null. The comparison then
		// uses UnityEngine.Object's overloaded ==, under which two nulls are equal and a destroyed
		// object compares equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
