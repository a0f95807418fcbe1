/*
 * Exposes the LineEffectState enum to Lua as a library named "LineEffectState". Register hands the
 * enums table to LuaScriptMgr.RegisterLib, which binds each name to a static callback. Each getter
 * pushes one enum value, and IntToEnum turns a Lua number back into the enum.
 */
using LuaInterface;
using System;
using UnityEngine;

public class LineEffectStateWrap
{
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "LineEffectState", typeof(LineEffectState), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInActive(IntPtr L)
	{
		LuaScriptMgr.Push(L, LineEffectState.InActive);
		// Returning 1 tells Lua how many results were pushed onto its stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWillActive(IntPtr L)
	{
		LuaScriptMgr.Push(L, LineEffectState.WillActive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActiving(IntPtr L)
	{
		LuaScriptMgr.Push(L, LineEffectState.Activing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActived(IntPtr L)
	{
		LuaScriptMgr.Push(L, LineEffectState.Actived);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWillDie(IntPtr L)
	{
		LuaScriptMgr.Push(L, LineEffectState.WillDie);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDying(IntPtr L)
	{
		LuaScriptMgr.Push(L, LineEffectState.Dying);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDead(IntPtr L)
	{
		LuaScriptMgr.Push(L, LineEffectState.Dead);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Reads the first Lua argument as a 32-bit number; the cast below accepts any int, so a
		// number matching no member gives an unnamed value rather than an error.
		int arg0 = (int)LuaDLL.lua_tonumber_32(L, 1);
		LineEffectState o = (LineEffectState)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Each string is the key Lua code indexes on the registered library.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("InActive", GetInActive),
		new LuaMethod("WillActive", GetWillActive),
		new LuaMethod("Activing", GetActiving),
		new LuaMethod("Actived", GetActived),
		new LuaMethod("WillDie", GetWillDie),
		new LuaMethod("Dying", GetDying),
		new LuaMethod("Dead", GetDead),
		new LuaMethod("IntToEnum", IntToEnum),
	};
}
