/*
 * Exposes the CSCExtEfxOne row to Lua under the same global name, with a New constructor,
 * GetClassType, and a getter and setter for five fields. Four of them are strings (bullet_efx,
 * atk_efx, hit_efx and anchor) and one is the int is_curve. Register must run on a Lua state
 * before scripts use the name. Each callback fetches the row from stack slot 1; getters push one
 * value and return 1, while setters read slot 3 and return 0.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCExtEfxOne: New and a getter and setter per field.
/// </summary>
public class CSCExtEfxOneWrap
{
	/// <summary>
	/// Computed once; GetClassType pushes this same Type on every call.
	/// </summary>
	private static Type classType = typeof(CSCExtEfxOne);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCExtEfxOne)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// The four string fields are written through GetString and the last one through GetNumber.
		// A new field needs its own entry here before scripts can see it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("bullet_efx", new LuaCSFunction(get_bullet_efx), new LuaCSFunction(set_bullet_efx)),
			new LuaField("atk_efx", new LuaCSFunction(get_atk_efx), new LuaCSFunction(set_atk_efx)),
			new LuaField("hit_efx", new LuaCSFunction(get_hit_efx), new LuaCSFunction(set_hit_efx)),
			new LuaField("anchor", new LuaCSFunction(get_anchor), new LuaCSFunction(set_anchor)),
			new LuaField("is_curve", new LuaCSFunction(get_is_curve), new LuaCSFunction(set_is_curve)),
		};

		LuaScriptMgr.RegisterLib(L, "CSCExtEfxOne", typeof(CSCExtEfxOne), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCExtEfxOne(IntPtr L)
	{
		// With no arguments, New pushes a row from the parameterless constructor; any argument
		// raises the Lua error below.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCExtEfxOne());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCExtEfxOne.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_bullet_efx(IntPtr L)
	{
		CSCExtEfxOne obj = (CSCExtEfxOne)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCExtEfxOne");
		LuaScriptMgr.Push(L, obj.bullet_efx);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_bullet_efx(IntPtr L)
	{
		CSCExtEfxOne obj = (CSCExtEfxOne)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCExtEfxOne");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.bullet_efx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atk_efx(IntPtr L)
	{
		CSCExtEfxOne obj = (CSCExtEfxOne)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCExtEfxOne");
		LuaScriptMgr.Push(L, obj.atk_efx);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atk_efx(IntPtr L)
	{
		CSCExtEfxOne obj = (CSCExtEfxOne)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCExtEfxOne");
		// Read with GetString like bullet_efx, with no numeric conversion.
		obj.atk_efx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hit_efx(IntPtr L)
	{
		CSCExtEfxOne obj = (CSCExtEfxOne)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCExtEfxOne");
		LuaScriptMgr.Push(L, obj.hit_efx);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hit_efx(IntPtr L)
	{
		CSCExtEfxOne obj = (CSCExtEfxOne)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCExtEfxOne");
		// hit_efx is set the same way, from slot 3 through GetString.
		obj.hit_efx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_anchor(IntPtr L)
	{
		CSCExtEfxOne obj = (CSCExtEfxOne)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCExtEfxOne");
		LuaScriptMgr.Push(L, obj.anchor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_anchor(IntPtr L)
	{
		CSCExtEfxOne obj = (CSCExtEfxOne)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCExtEfxOne");
		// anchor is also a string field, set from slot 3 through GetString.
		obj.anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_is_curve(IntPtr L)
	{
		CSCExtEfxOne obj = (CSCExtEfxOne)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCExtEfxOne");
		LuaScriptMgr.Push(L, obj.is_curve);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_is_curve(IntPtr L)
	{
		CSCExtEfxOne obj = (CSCExtEfxOne)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCExtEfxOne");
		// is_curve is the only number field here; the int cast drops any fraction, so 1.9 stores
		// 1.
		obj.is_curve = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
