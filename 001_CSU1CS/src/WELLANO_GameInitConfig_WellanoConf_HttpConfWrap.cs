/*
 * Lua calls New with no arguments to get a fresh HttpConf, then reads or writes baseurl on it
 * through the field accessors passed to RegisterLib. Both accessors take the instance from slot 1
 * and raise a Lua error if it is null; the setter takes the new string from slot 3.
 */
using LuaInterface;

/// <summary>
/// Binding that exposes HttpConf to Lua as "WELLANO.GameInitConfig.WellanoConf.HttpConf", with a
/// no-argument constructor and one read/write field, baseurl.
/// </summary>
public class WELLANO_GameInitConfig_WellanoConf_HttpConfWrap
{
	public WELLANO_GameInitConfig_WellanoConf_HttpConfWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", (LuaInterface.LuaCSFunction)WELLANO_GameInitConfig_WellanoConf_HttpConfWrap._CreateWELLANO_GameInitConfig_WellanoConf_HttpConf),
			new LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)WELLANO_GameInitConfig_WellanoConf_HttpConfWrap.GetClassType)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("baseurl", (LuaInterface.LuaCSFunction)WELLANO_GameInitConfig_WellanoConf_HttpConfWrap.get_baseurl, (LuaInterface.LuaCSFunction)WELLANO_GameInitConfig_WellanoConf_HttpConfWrap.set_baseurl)
		};
		LuaScriptMgr.RegisterLib(L, "WELLANO.GameInitConfig.WellanoConf.HttpConf", typeof(WELLANO.GameInitConfig.WellanoConf.HttpConf), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateWELLANO_GameInitConfig_WellanoConf_HttpConf(System.IntPtr L)
	{
		int result;
		// Any argument count other than zero raises an error, so New() works and New("x") does
		// not.
		int num = LuaDLL.lua_gettop_32(L);
		if (num == 0)
		{
			WELLANO.GameInitConfig.WellanoConf.HttpConf o = new WELLANO.GameInitConfig.WellanoConf.HttpConf();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: WELLANO.GameInitConfig.WellanoConf.HttpConf.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, WELLANO_GameInitConfig_WellanoConf_HttpConfWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_baseurl(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		// A null object passes this cast, while an object of another type throws here.
		WELLANO.GameInitConfig.WellanoConf.HttpConf httpConf = (WELLANO.GameInitConfig.WellanoConf.HttpConf)obj;
		if (httpConf == null)
		{
			// The message depends on slot 1: a table gets the unknown-member text, anything else
			// the nil-index text.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name baseurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index baseurl on a nil value");
			}
		}
		LuaScriptMgr.Push(L, httpConf.baseurl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_baseurl(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANO.GameInitConfig.WellanoConf.HttpConf httpConf = (WELLANO.GameInitConfig.WellanoConf.HttpConf)obj;
		if (httpConf == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name baseurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index baseurl on a nil value");
			}
		}
		// GetString reads the assigned value from slot 3, after the instance in slot 1.
		httpConf.baseurl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// GetClassType pushes this cached Type to Lua.
	/// </summary>
	private static System.Type classType = typeof(WELLANO.GameInitConfig.WellanoConf.HttpConf);
}
