/*
 * Exposes BGAssetBundleManager to Lua scripts. Register builds tables of method and field entries
 * and hands them to LuaScriptMgr.RegisterLib under the name "BGAssetBundleManager". Every entry is
 * a static callback: it reads its arguments from the Lua stack of state L, calls the matching
 * manager member, pushes any results back, and returns how many values it pushed. Instance members
 * take the manager object from stack slot 1 and their arguments from slot 2 on, while static
 * members start their arguments at slot 1. The two async loaders turn a Lua function into a
 * manager callback that queues the Lua call instead of making it straight away.
 */
using System;
using LuaInterface;

public class BGAssetBundleManagerWrap
{
	/// <summary>
	/// Must run on a state before Lua code uses the BGAssetBundleManager table. The strings given
	/// here are the exact names Lua sees, so renaming one breaks every script that uses it.
	/// </summary>
	public static void Register(IntPtr L)
	{

		// Each LuaMethod pairs a Lua-visible name with its callback. "New" maps to the constructor
		// wrapper, and "GetClassType" returns the System.Type instead of calling into the manager.
		LuaMethod[] arrayMethod = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("GetLoadingPath", GetLoadingPath),
			new LuaMethod("ResetCounters", ResetCounters),
			new LuaMethod("LoadAssetBundleWithDepby", LoadAssetBundleWithDepby),
			new LuaMethod("LoadAssetBundleAsyncWithDepby", LoadAssetBundleAsyncWithDepby),
			new LuaMethod("UnloadAssetBundleWithDepby", UnloadAssetBundleWithDepby),
			new LuaMethod("IsAssetBundleLoaded", IsAssetBundleLoaded),
			new LuaMethod("IsValidAssetBundle", IsValidAssetBundle),
			new LuaMethod("UnloadUnusedBundle", UnloadUnusedBundle),
			new LuaMethod("GetStripedPrefabBundleName", GetStripedPrefabBundleName),
			new LuaMethod("IsSimulateMode", IsSimulateMode),
			new LuaMethod("SimLoadAssetBundleAssetByPath", SimLoadAssetBundleAssetByPath),
			new LuaMethod("SimLoadAssetBundleAsset", SimLoadAssetBundleAsset),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("LoadAssetBundle", LoadAssetBundle),
			new LuaMethod("UnloadAssetBundle", UnloadAssetBundle),
			new LuaMethod("GetLoadedAssetBundle", GetLoadedAssetBundle),
			new LuaMethod("EnableDebugBundleLog", EnableDebugBundleLog),
			new LuaMethod("EnableAsyncLoadTest", EnableAsyncLoadTest),
			new LuaMethod("AddDependence", AddDependence),
			new LuaMethod("CheckBundleRefCountAndDependences", CheckBundleRefCountAndDependences),
			new LuaMethod("GetAssetDependenceBy", GetAssetDependenceBy),
			new LuaMethod("PrintAssetBundleStat", PrintAssetBundleStat),
			new LuaMethod("ReleaseAllBundle", ReleaseAllBundle),
			new LuaMethod("LoadAssetBundleAsync", LoadAssetBundleAsync),
			new LuaMethod("LogErrEntry", LogErrEntry),
			new LuaMethod("LoadSpriteFromBundle", LoadSpriteFromBundle),
			new LuaMethod("LoadAsset", LoadAsset),
			new LuaMethod("LoadScene", LoadScene),
			new LuaMethod("StartRecordLoad", StartRecordLoad),
			new LuaMethod("StopRecordLoad", StopRecordLoad),
			new LuaMethod("StatLoadedAssets", StatLoadedAssets),
			new LuaMethod("New", _CreateBGAssetBundleManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field entry gives a getter and a setter for one name. IsMainThread has a null
		// setter, so Lua can read it but has no setter to assign through.
		LuaField[] arrayField = new LuaField[]
		{
			new LuaField("Instance", get_Instance, set_Instance),
			new LuaField("counterLoadBundle", get_counterLoadBundle, set_counterLoadBundle),
			new LuaField("counterUnloadBundle", get_counterUnloadBundle, set_counterUnloadBundle),
			new LuaField("Debug_RecordLoading", get_Debug_RecordLoading, set_Debug_RecordLoading),
			new LuaField("IsMainThread", get_IsMainThread, null),
		};

		// The final typeof(object) is the base type passed with this library's registration.
		LuaScriptMgr.RegisterLib(L, "BGAssetBundleManager", typeof(BGAssetBundleManager), arrayMethod, arrayField, typeof(object));
	}

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(BGAssetBundleManager);

	/// <summary>
	/// Builds a new manager only when Lua passes no arguments, then pushes it and reports one
	/// result. With any argument on the stack it raises a Lua error naming BGAssetBundleManager.New
	/// instead.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBGAssetBundleManager(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			BGAssetBundleManager obj = new BGAssetBundleManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BGAssetBundleManager.New");
		return 0;
	}


	/// <summary>
	/// Pushes the cached classType and does not look at any arguments on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Instance is static, so no object is read from the stack; this pushes whatever
	/// BGAssetBundleManager.Instance holds at the moment of the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, BGAssetBundleManager.Instance);
		return 1;
	}

	/// <summary>
	/// Instance field getter in which slot 1 holds the indexed object. When that object does not
	/// resolve to a manager, the Lua type of slot 1 picks the message: a table means the name is
	/// not a known member, and anything else is reported as indexing a nil value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_counterLoadBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name counterLoadBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index counterLoadBundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.counterLoadBundle);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_counterLoadBundle, applied to the unload counter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_counterUnloadBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name counterUnloadBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index counterUnloadBundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.counterUnloadBundle);
		return 1;
	}

	/// <summary>
	/// Debug_RecordLoading and IsMainThread are static, so these two getters read nothing from the
	/// stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Debug_RecordLoading(IntPtr L)
	{
		LuaScriptMgr.Push(L, BGAssetBundleManager.Debug_RecordLoading);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsMainThread(IntPtr L)
	{
		LuaScriptMgr.Push(L, BGAssetBundleManager.IsMainThread);
		return 1;
	}

	/// <summary>
	/// Setters follow Lua's assignment layout: slot 1 is the target, slot 2 the field name and slot
	/// 3 the new value, which is why the value comes from slot 3. The target is ignored here
	/// because Instance is static.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		BGAssetBundleManager.Instance = (BGAssetBundleManager)LuaScriptMgr.GetNetObject(L, 3, typeof(BGAssetBundleManager));
		return 0;
	}

	/// <summary>
	/// Checks the target the same way the getter does, then stores the Lua number cast to int. The
	/// cast drops the fraction toward zero, so 3.9 becomes 3 and -1.5 becomes -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_counterLoadBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name counterLoadBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index counterLoadBundle on a nil value");
			}
		}

		obj.counterLoadBundle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same as set_counterLoadBundle, applied to the unload counter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_counterUnloadBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name counterUnloadBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index counterUnloadBundle on a nil value");
			}
		}

		obj.counterUnloadBundle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Static field, so only slot 3 is read, converted with GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Debug_RecordLoading(IntPtr L)
	{
		BGAssetBundleManager.Debug_RecordLoading = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// CheckArgsCount(L, 0) requires an empty stack, so Lua must call this with dot syntax and no
	/// arguments; a colon call would add a self and fail the count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGAssetBundleManager o = BGAssetBundleManager.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	/// <summary>
	/// For instance methods the count includes self, so a count of 1 means self and nothing else.
	/// GetNetObjectSelf takes the manager from slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLoadingPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String o = obj.GetLoadingPath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetCounters(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		obj.ResetCounters();
		return 0;
	}
	/// <summary>
	/// Expects three slots: self plus two strings, passed in that order. The bool result is the one
	/// value returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundleWithDepby(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.Boolean o = obj.LoadAssetBundleWithDepby(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Chooses a form by stack size. Three slots call the manager without a callback, four slots
	/// pass a callback built from slot 4, and any other count raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundleAsyncWithDepby(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 3)
		{
			BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			string arg1 = LuaScriptMgr.GetLuaString(L, 3);
			obj.LoadAssetBundleAsyncWithDepby(arg0, arg1);
			return 0;
		}
		else if (count == 4)
		{
			BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			string arg1 = LuaScriptMgr.GetLuaString(L, 3);
			BGAssetBundleManager.DownloadingAsyncCallBack<UnityEngine.AssetBundle> arg2 = null;
			// Slot 4 is tested for a Lua function. Anything else goes through GetNetObject and
			// must already convert to the callback delegate type.
			LuaTypes funcType3 = LuaDLL.lua_type_32(L, 4);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (BGAssetBundleManager.DownloadingAsyncCallBack<UnityEngine.AssetBundle>)LuaScriptMgr.GetNetObject(L, 4, typeof(BGAssetBundleManager.DownloadingAsyncCallBack<UnityEngine.AssetBundle>));
			}
			else
			{
				// The delegate does not call Lua when the manager invokes it. Instead it hands a
				// closure to LuaDelegateColletor.AddFuncDelegate, and the Lua function runs only
				// when that queued closure is run. The closure keeps func and this call's L,
				// pushes the loaded AssetBundle as the single argument (the 1 given to PCall), and
				// EndPCall resets the stack to the top saved by BeginPCall.
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					LuaDelegateColletor.AddFuncDelegate(() =>
					{
						int top = func.BeginPCall();
						LuaScriptMgr.Push(L, param0);
						func.PCall(top, 1);
						func.EndPCall(top);
					});
				};
			}

			obj.LoadAssetBundleAsyncWithDepby(arg0, arg1, arg2);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BGAssetBundleManager.LoadAssetBundleAsyncWithDepby");
		return 0;
	}
	/// <summary>
	/// Expects four slots: self, two strings and a boolean, forwarded in that order. The bool
	/// result of the call is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAssetBundleWithDepby(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.Boolean arg2 = (System.Boolean)LuaScriptMgr.GetBoolean(L, 4);
		System.Boolean o = obj.UnloadAssetBundleWithDepby(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Static member, so the bundle name is read from slot 1 and no manager object is involved.
	/// IsValidAssetBundle below follows the same layout.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAssetBundleLoaded(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = BGAssetBundleManager.IsAssetBundleLoaded(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsValidAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = BGAssetBundleManager.IsValidAssetBundle(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Takes only self. Nothing is pushed, so Lua gets no return value; PrintAssetBundleStat,
	/// ReleaseAllBundle and LogErrEntry work the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadUnusedBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		obj.UnloadUnusedBundle();
		return 0;
	}
	/// <summary>
	/// Static string transform: one string in from slot 1, one string out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStripedPrefabBundleName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String o = BGAssetBundleManager.GetStripedPrefabBundleName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSimulateMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = BGAssetBundleManager.IsSimulateMode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Both Sim loaders take self plus two strings and push the returned UnityEngine.Object as the
	/// single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SimLoadAssetBundleAssetByPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.Object o = obj.SimLoadAssetBundleAssetByPath(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SimLoadAssetBundleAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.Object o = obj.SimLoadAssetBundleAsset(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Static and argument-free, so it is called with dot syntax and leaves nothing on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGAssetBundleManager.OnGameRestart();
		return 0;
	}
	/// <summary>
	/// Slot 3 is read as a boolean and passed as the second argument. The resulting AssetBundle is
	/// the single value pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.AssetBundle o = obj.LoadAssetBundle(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Same layout as LoadAssetBundle, but the call has no result, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = (System.Boolean)LuaScriptMgr.GetBoolean(L, 3);
		obj.UnloadAssetBundle(arg0, arg1);
		return 0;
	}
	/// <summary>
	/// The count of 3 includes a slot for the out parameter, and the value Lua puts in slot 3 is
	/// never read. Lua receives two results: the BGLoadedAssetBundle pushed as an object, then the
	/// out string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLoadedAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = null;
		BGLoadedAssetBundle o = obj.GetLoadedAssetBundle(arg0, out arg1);
		LuaScriptMgr.PushObject(L, o);
		LuaScriptMgr.Push(L, arg1);
		return 2;
	}
	/// <summary>
	/// Expects self plus one string; nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableDebugBundleLog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.EnableDebugBundleLog(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableAsyncLoadTest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		// The Lua number is narrowed to float before the call, so it loses double precision.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.EnableAsyncLoadTest(arg0);
		return 0;
	}
	/// <summary>
	/// Self plus two strings, forwarded in stack order, with no result pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDependence(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.AddDependence(arg0, arg1);
		return 0;
	}
	/// <summary>
	/// Uses the same out-parameter layout as GetLoadedAssetBundle. Slot 3 is only a placeholder,
	/// and Lua receives the bool result followed by the out string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckBundleRefCountAndDependences(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = null;
		System.Boolean o = obj.CheckBundleRefCountAndDependences(arg0, out arg1);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg1);
		return 2;
	}
	/// <summary>
	/// Self plus one string, returning one string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssetDependenceBy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String o = obj.GetAssetDependenceBy(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintAssetBundleStat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		obj.PrintAssetBundleStat();
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseAllBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		obj.ReleaseAllBundle();
		return 0;
	}
	/// <summary>
	/// Unlike LoadAssetBundleAsyncWithDepby, this has a single fixed form of four slots. The slot 4
	/// callback is built the same way, so a Lua function is queued through LuaDelegateColletor
	/// rather than called directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundleAsync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		BGAssetBundleManager.DownloadingAsyncCallBack<UnityEngine.AssetBundle> arg2 = null;
		LuaTypes funcType3 = LuaDLL.lua_type_32(L, 4);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (BGAssetBundleManager.DownloadingAsyncCallBack<UnityEngine.AssetBundle>)LuaScriptMgr.GetNetObject(L, 4, typeof(BGAssetBundleManager.DownloadingAsyncCallBack<UnityEngine.AssetBundle>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				});
			};
		}

		obj.LoadAssetBundleAsync(arg0, arg1, arg2);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogErrEntry(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		obj.LogErrEntry();
		return 0;
	}
	/// <summary>
	/// Self plus three strings, forwarded in stack order, with the Sprite as the single result.
	/// LoadAsset below uses the same layout but returns a UnityEngine.Object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSpriteFromBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		UnityEngine.Sprite o = obj.LoadSpriteFromBundle(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		UnityEngine.Object o = obj.LoadAsset(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Expects five slots. Slot 4 is a number cast to int, so 1.8 becomes 1 before it reaches
	/// LoadScene; slots 2, 3 and 5 are strings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.LoadScene(arg0, arg1, arg2, arg3);
		return 0;
	}
	/// <summary>
	/// StartRecordLoad, StopRecordLoad and StatLoadedAssets are static calls that take no arguments
	/// and push nothing back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartRecordLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGAssetBundleManager.StartRecordLoad();
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopRecordLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGAssetBundleManager.StopRecordLoad();
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StatLoadedAssets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGAssetBundleManager.StatLoadedAssets();
		return 0;
	}
}
