/*
 * Binds CSU1CS.CSBUCSummonCtrl into Lua so scripts can create the controller and ask it to summon
 * or destroy battle units, neutral units and spell fields. Every bound call except New and
 * GetClassType is an instance call: the controller sits at index 1 and the remaining arguments
 * follow in the exact order of the C# parameters. Of these, only GetSpellFieldByIdx pushes a
 * result. Register has to run on a Lua state before any of these names resolve there.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes CSU1CS.CSBUCSummonCtrl to Lua for summoning and removing battle units and spell
/// fields.
/// </summary>
public class CSU1CS_CSBUCSummonCtrlWrap
{
	/// <summary>
	/// Returned by GetClassType so Lua can obtain the System.Type of the controller.
	/// </summary>
	private static Type classType = typeof(CSU1CS.CSBUCSummonCtrl);

	public static void Register(IntPtr L)
	{
		LuaMethod[] LuaMethodLoadDefaultArgs = new LuaMethod[]
		{
			new LuaMethod("GetSpellFieldByIdx", new LuaCSFunction(GetSpellFieldByIdx)),
			new LuaMethod("SpellFieldPinTableFromLua", new LuaCSFunction(SpellFieldPinTableFromLua)),
			new LuaMethod("SummonSpellField", new LuaCSFunction(SummonSpellField)),
			new LuaMethod("SpellFieldRemoved", new LuaCSFunction(SpellFieldRemoved)),
			new LuaMethod("SummonBattleUnit", new LuaCSFunction(SummonBattleUnit)),
			new LuaMethod("SummonNeutralUnit", new LuaCSFunction(SummonNeutralUnit)),
			new LuaMethod("DestroySpellField", new LuaCSFunction(DestroySpellField)),
			new LuaMethod("DestroyBattleUnit", new LuaCSFunction(DestroyBattleUnit)),
			new LuaMethod("New", new LuaCSFunction(_CreateCSU1CS_CSBUCSummonCtrl)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		LuaField[] LuaFieldLoadDefaultArgs = new LuaField[0];

		// Registered with CSU1CS.CSBUCBase as base type, like the attribute container's binding;
		// the field table is empty, so only methods are visible from Lua.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSBUCSummonCtrl", typeof(CSU1CS.CSBUCSummonCtrl), LuaMethodLoadDefaultArgs, LuaFieldLoadDefaultArgs, typeof(CSU1CS.CSBUCBase));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSU1CS_CSBUCSummonCtrl(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// Only New() with no arguments builds a controller; any other count reports an error to
		// Lua.
		if (count == 0)
		{
			CSU1CS.CSBUCSummonCtrl obj = new CSU1CS.CSBUCSummonCtrl();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSBUCSummonCtrl.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSpellFieldByIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBUCSummonCtrl obj = (CSU1CS.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSSpellfield o = obj.GetSpellFieldByIdx(arg0);
		// PushObject hands the spell field back as a Lua object, so Lua receives whatever
		// GetSpellFieldByIdx returns for that index.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SpellFieldPinTableFromLua(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBUCSummonCtrl obj = (CSU1CS.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SpellFieldPinTableFromLua(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SummonSpellField(IntPtr L)
	{
		// A count of 9 means self plus eight arguments, read from indices 2 through 9 and mapped
		// one to one onto the eight C# parameters. Adding or reordering a parameter means changing
		// both the count and the indices.
		LuaScriptMgr.CheckArgsCount(L, 9);
		CSU1CS.CSBUCSummonCtrl obj = (CSU1CS.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBUCSummonCtrl");
		System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<int>));
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		// Both points are CSPoint2D objects read from indices 4 and 5, not Lua numbers; the bool
		// at index 6 sits between them and the three trailing ints.
		CSPoint2D arg2 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 4, typeof(CSPoint2D));
		CSPoint2D arg3 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 5, typeof(CSPoint2D));
		bool arg4 = LuaScriptMgr.GetBoolean(L, 6);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 7);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 8);
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 9);
		obj.SummonSpellField(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SpellFieldRemoved(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBUCSummonCtrl obj = (CSU1CS.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SpellFieldRemoved(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SummonBattleUnit(IntPtr L)
	{
		// 16 values: the controller at index 1 and 15 arguments at indices 2 to 16, so index N
		// holds argN-2; e.g. index 14 is the bool arg12.
		LuaScriptMgr.CheckArgsCount(L, 16);
		CSU1CS.CSBUCSummonCtrl obj = (CSU1CS.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBUCSummonCtrl");
		// Int-typed arguments are truncated from Lua doubles, so 2.7 becomes 2, while those at
		// indices 7, 8, 12 and 13 keep their fractions as doubles.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSPoint2D arg1 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		double arg5 = LuaScriptMgr.GetNumber(L, 7);
		double arg6 = LuaScriptMgr.GetNumber(L, 8);
		CSPoint2D arg7 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 9, typeof(CSPoint2D));
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 10);
		int arg9 = (int)LuaScriptMgr.GetNumber(L, 11);
		double arg10 = LuaScriptMgr.GetNumber(L, 12);
		double arg11 = LuaScriptMgr.GetNumber(L, 13);
		bool arg12 = LuaScriptMgr.GetBoolean(L, 14);
		int arg13 = (int)LuaScriptMgr.GetNumber(L, 15);
		int arg14 = (int)LuaScriptMgr.GetNumber(L, 16);
		obj.SummonBattleUnit(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SummonNeutralUnit(IntPtr L)
	{
		// Six values: self, then a number, a CSPoint2D and three numbers truncated to int,
		// forwarded in the same order.
		LuaScriptMgr.CheckArgsCount(L, 6);
		CSU1CS.CSBUCSummonCtrl obj = (CSU1CS.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSPoint2D arg1 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		obj.SummonNeutralUnit(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DestroySpellField(IntPtr L)
	{
		// Destroy calls take a single int after self and push nothing, so the Lua call returns no
		// values.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBUCSummonCtrl obj = (CSU1CS.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DestroySpellField(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DestroyBattleUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBUCSummonCtrl obj = (CSU1CS.CSBUCSummonCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBUCSummonCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DestroyBattleUnit(arg0);
		return 0;
	}
}
