/*
 * Exposes RPDState to Lua. Each named value has a callback that pushes that enum value, and
 * IntToEnum turns a number into one. RegisterLib receives the table without a field list. The
 * values pushed here are the ones the RedirectParticleDirection binding reads back for its state
 * field and for UpdateState.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the enum RPDState: its values as fields, and IntToEnum.
/// </summary>
public class RPDStateWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("InActive", GetInActive),
		new LuaMethod("Active", GetActive),
		new LuaMethod("WillDie", GetWillDie),
		new LuaMethod("WillDisappear", GetWillDisappear),
		new LuaMethod("Dying", GetDying),
		new LuaMethod("Disappearing", GetDisappearing),
		new LuaMethod("Dead", GetDead),
		new LuaMethod("Disappeared", GetDisappeared),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "RPDState", typeof(RPDState), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInActive(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.InActive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActive(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.Active);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWillDie(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.WillDie);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWillDisappear(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.WillDisappear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDying(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.Dying);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDisappearing(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.Disappearing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDead(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.Dead);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDisappeared(IntPtr L)
	{
		LuaScriptMgr.Push(L, RPDState.Disappeared);
		return 1;
	}

	/// <summary>
	/// Reads slot 1 as a number, truncates it to int and casts it without a range check. For
	/// example, 2 gives WillDie, 7 gives Disappeared, and 9 gives an RPDState with no name. A value
	/// that is not a number reads as 0, which gives InActive.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber_32(L, 1);
		RPDState o = (RPDState)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
