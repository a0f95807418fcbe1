/*
 * Exposes CSU1CS.CSDamageTagContainer to Lua scripts through LuaScriptMgr. Register builds a table
 * that maps names to callbacks and hands it to LuaScriptMgr.RegisterLib under the type's full
 * name, so scripts can reach these methods only after it has run. Each callback checks how many
 * arguments are on the Lua stack, converts Lua numbers to int or double, calls the container and
 * pushes any result. It then returns how many values it pushed. DictResetAll, DictCalcGroupSet and
 * DictAttr2BaseSet are called on the type itself, while the remaining accessors read their
 * instance from stack slot 1.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for CSU1CS.CSDamageTagContainer, registered with CSBUCBase as its base so
/// base-class members are also reachable from scripts.
/// </summary>
public class MELVAREX_CSDamageTagContainerWrap
{
	public MELVAREX_CSDamageTagContainerWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		// The string in each entry is the name scripts call; "New" maps to the constructor wrapper
		// rather than to a container method.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("DictResetAll", DictResetAll),
			new LuaMethod("DictCalcGroupSet", DictCalcGroupSet),
			new LuaMethod("DictAttr2BaseSet", DictAttr2BaseSet),
			new LuaMethod("GetValMax", GetValMax),
			new LuaMethod("GetValMin", GetValMin),
			new LuaMethod("GetVal", GetVal),
			new LuaMethod("SetVal", SetVal),
			new LuaMethod("SetUnitDamageTagDouble", SetUnitDamageTagDouble),
			new LuaMethod("IsBaseAttr", IsBaseAttr),
			new LuaMethod("IsMulAttr", IsMulAttr),
			new LuaMethod("IsCurAttr", IsCurAttr),
			new LuaMethod("New", _CreateMELVAREX_CSDamageTagContainer),
			new LuaMethod("GetClassType", GetClassType)
		};

		// Left empty, so no fields or properties of the container are exposed to scripts directly.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSDamageTagContainer", typeof(CSU1CS.CSDamageTagContainer), regs, fields, typeof(CSU1CS.CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMELVAREX_CSDamageTagContainer(IntPtr L)
	{
		// The stack top equals the number of arguments the script passed to New.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the parameterless constructor is bound; a call such as New(1) reaches luaL_error
		// instead of creating an object.
		if (count == 0)
		{
			CSU1CS.CSDamageTagContainer obj = new CSU1CS.CSDamageTagContainer();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSDamageTagContainer.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type held in classType at the end of the class, not an
		// instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DictResetAll(IntPtr L)
	{
		// These Dict methods are static, so no instance sits on the stack and the expected count
		// covers only real arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		CSU1CS.CSDamageTagContainer.DictResetAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DictCalcGroupSet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// GetNumber yields a double, and the cast to int truncates toward zero, so 2.9 from Lua
		// arrives as 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSU1CS.CSDamageTagContainer.DictCalcGroupSet(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DictAttr2BaseSet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSDamageTagContainer.DictAttr2BaseSet(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValMax(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 holds the instance from a colon call such as obj:GetValMax(id), which is why a
		// count of 2 means one real argument.
		CSU1CS.CSDamageTagContainer obj = (CSU1CS.CSDamageTagContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSDamageTagContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetValMax(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetValMin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSDamageTagContainer obj = (CSU1CS.CSDamageTagContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSDamageTagContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetValMin(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSDamageTagContainer obj = (CSU1CS.CSDamageTagContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSDamageTagContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetVal(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSDamageTagContainer obj = (CSU1CS.CSDamageTagContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSDamageTagContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The key in slot 2 is truncated to int, but the value in slot 3 stays a double, so 0.5
		// reaches SetVal unchanged.
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 3);
		obj.SetVal(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitDamageTagDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSDamageTagContainer obj = (CSU1CS.CSDamageTagContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSDamageTagContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 3);
		obj.SetUnitDamageTagDouble(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBaseAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSDamageTagContainer obj = (CSU1CS.CSDamageTagContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSDamageTagContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The C# bool is pushed as a Lua boolean, so scripts can test it directly in a condition.
		bool o = obj.IsBaseAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMulAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSDamageTagContainer obj = (CSU1CS.CSDamageTagContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSDamageTagContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsMulAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCurAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSDamageTagContainer obj = (CSU1CS.CSDamageTagContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSDamageTagContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsCurAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Shared by every GetClassType call.
	/// </summary>
	private static Type classType = typeof(CSU1CS.CSDamageTagContainer);
}
