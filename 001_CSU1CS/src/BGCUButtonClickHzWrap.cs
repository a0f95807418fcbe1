/// <summary>
/// Binds a component that limits click frequency; it is registered under WELLANOMonoBehaviour so
/// scripts inherit that type's members.
/// </summary>
public class BGCUButtonClickHzWrap
{
	static LuaMethod[] regs1 = new LuaMethod[]
	{
		new LuaMethod("SetMaxHz", SetMaxHz),
		new LuaMethod("IsClickTime", IsClickTime),
		new LuaMethod("New", _CreateBGCUButtonClickHz),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	static System.Type classType = typeof(BGCUButtonClickHz);

	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "BGCUButtonClickHz", classType, regs1, fields, typeof(WELLANOMonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateBGCUButtonClickHz(System.IntPtr L)
	{
		// Lua can't build this component through New; every call raises a Lua error whatever
		// arguments are passed.
		LuaInterface.LuaDLL.luaL_error(L, "BGCUButtonClickHz class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetMaxHz(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Self is read with GetUnityObjectSelf rather than GetNetObjectSelf because this type is a
		// Unity object.
		BGCUButtonClickHz obj = (BGCUButtonClickHz)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUButtonClickHz");
		// The limit is truncated from a Lua number to int before SetMaxHz gets it.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetMaxHz(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsClickTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUButtonClickHz obj = (BGCUButtonClickHz)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUButtonClickHz");
		// The boolean answer is pushed as the single return value.
		bool o = obj.IsClickTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Registered as __eq, so Lua's == on two of these values lands here; the as casts turn any
		// non-Unity value into null.
		UnityEngine.Object obj1 =LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 =LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == does the comparison, so two non-Unity values, both null after the
		// casts, compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
