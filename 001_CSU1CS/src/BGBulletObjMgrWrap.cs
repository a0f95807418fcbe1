/// <summary>
/// Exposes BGBulletObjMgr to Lua scripts under the name "BGBulletObjMgr", with object as its base
/// type. Register passes the method table to LuaScriptMgr.RegisterLib, and each entry is a static
/// callback that reads its arguments from the Lua stack L, calls the matching manager member and
/// pushes any result. Instance calls expect the manager in stack slot 1 as self, with real
/// arguments from slot 2 on. Each callback returns how many values it pushed: 1 for the getters and
/// the constructor, 0 for void calls.
/// </summary>
public class BGBulletObjMgrWrap
{
	/// <summary>
	/// Each LuaMethod pairs the name Lua sees with its callback, so "New" reaches
	/// _CreateBGBulletObjMgr rather than a method of that name.
	/// </summary>
	static LuaMethod[] regs1 = new LuaMethod[]
	{
		new LuaMethod("GetInstance", GetInstance),
		new LuaMethod("CreateBullet", CreateBullet),
		new LuaMethod("GetEjectionBullet", GetEjectionBullet),
		new LuaMethod("CreateBulletWithDelay", CreateBulletWithDelay),
		new LuaMethod("OnUpdate", OnUpdate),
		new LuaMethod("Reset", Reset),
		new LuaMethod("OnGameRestart", OnGameRestart),
		new LuaMethod("New", _CreateBGBulletObjMgr),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Left empty, so no properties or fields of the manager are readable from Lua.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
	};

	static System.Type classType = typeof(BGBulletObjMgr);

	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "BGBulletObjMgr", classType, regs1, fields, typeof(object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateBGBulletObjMgr(System.IntPtr L)
	{
		// The stack height is the argument count, so only a call with no arguments constructs;
		// New(5) gives count 1 and falls through to the error.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			BGBulletObjMgr obj = new BGBulletObjMgr();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: BGBulletObjMgr.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(System.IntPtr L)
	{
		// GetInstance is called without self, so any argument at all fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGBulletObjMgr o = BGBulletObjMgr.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateBullet(System.IntPtr L)
	{
		// Three slots are needed because a Lua call like mgr:CreateBullet(t, conf) puts the
		// manager first, then the bullet type and config.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGBulletObjMgr obj = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		BULLET_TYPE arg0 = (BULLET_TYPE)LuaScriptMgr.GetNetObject(L, 2, typeof(BULLET_TYPE));
		BulletConf arg1 = (BulletConf)LuaScriptMgr.GetNetObject(L, 3, typeof(BulletConf));
		obj.CreateBullet(arg0,arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEjectionBullet(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGBulletObjMgr obj = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		// Lua numbers come back as double, and the int cast truncates toward zero, so 2.9 becomes
		// index 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		BulletInst o = obj.GetEjectionBullet(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateBulletWithDelay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGBulletObjMgr obj = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		BULLET_TYPE arg0 = (BULLET_TYPE)LuaScriptMgr.GetNetObject(L, 2, typeof(BULLET_TYPE));
		BulletConf arg1 = (BulletConf)LuaScriptMgr.GetNetObject(L, 3, typeof(BulletConf));
		// The delay is narrowed from double to float before the manager receives it.
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.CreateBulletWithDelay(arg0,arg1,arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnUpdate(System.IntPtr L)
	{
		// Only self is on the stack, so calling with a dot and no manager fails the count of 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGBulletObjMgr obj = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		obj.OnUpdate();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGBulletObjMgr obj = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		obj.Reset();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnGameRestart(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGBulletObjMgr obj = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		obj.OnGameRestart();
		return 0;
	}
}
