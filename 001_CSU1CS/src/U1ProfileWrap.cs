/*
 * Exposes U1Profile to Lua under the name U1Profile, with object as its base type. Register hands
 * LuaScriptMgr.RegisterLib the method table and one getter and setter for each of the two static
 * fields. Each callback reads its arguments off the Lua stack and forwards them to the static
 * U1Profile member. Its return value is the number of results it pushed back to Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for U1Profile: its methods and a getter and setter per field.
/// </summary>
public class U1ProfileWrap
{
	private static Type classType = typeof(U1Profile);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("BeginSample", BeginSample),
			new LuaMethod("EndSample", EndSample),
			new LuaMethod("EnableUWAProfile", EnableUWAProfile),
			new LuaMethod("EnableProfile", EnableProfile),
			new LuaMethod("New", _CreateU1Profile),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("enableProfile", get_enableProfile, set_enableProfile),
			new LuaField("enableUWASample", get_enableUWASample, set_enableUWASample),
		};

		LuaScriptMgr.RegisterLib(L, "U1Profile", typeof(U1Profile), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateU1Profile(IntPtr L)
	{
		// New takes no arguments and pushes a plain U1Profile, yet every other method and field
		// bound here is static and needs no instance.
		LuaScriptMgr.CheckArgsCount(L, 0);
		U1Profile o = new U1Profile();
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
	private static int get_enableProfile(IntPtr L)
	{
		LuaScriptMgr.Push(L, U1Profile.enableProfile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enableProfile(IntPtr L)
	{
		// A field set from Lua arrives as __newindex(table, key, value), so the new value sits at
		// stack index 3. The field is static, so the table at index 1 is not read.
		U1Profile.enableProfile = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enableUWASample(IntPtr L)
	{
		LuaScriptMgr.Push(L, U1Profile.enableUWASample);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enableUWASample(IntPtr L)
	{
		U1Profile.enableUWASample = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BeginSample(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// BeginSample is static, so the sample name is the first and only argument rather than
		// following a self.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		U1Profile.BeginSample(arg0);
		// Returning 0 tells Lua that the call gives back no values; the same holds for EndSample
		// and the two Enable calls.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EndSample(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		U1Profile.EndSample();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableUWAProfile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		U1Profile.EnableUWAProfile(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableProfile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		U1Profile.EnableProfile(arg0);
		return 0;
	}
}
