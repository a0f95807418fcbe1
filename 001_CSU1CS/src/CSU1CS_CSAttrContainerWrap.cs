/*
 * Binds CSU1CS.CSAttrContainer into Lua. Register puts a table of named C# callbacks under
 * "CSU1CS.CSAttrContainer". Each callback unpacks its arguments from the Lua stack by position,
 * forwards them to the container and pushes any result. The Dict* entries call static members and
 * read from index 1, while the Get/Set/Is* entries take the container itself at index 1 and their
 * arguments from index 2 on. Register has to run on a Lua state before Lua code can call New or
 * any of these functions.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes CSU1CS.CSAttrContainer to Lua; each wrapper reads its arguments from the Lua stack by
/// position, calls the matching C# member and returns how many values it pushed back.
/// </summary>
public class CSU1CS_CSAttrContainerWrap
{
	private static Type classType = typeof(CSU1CS.CSAttrContainer);

	/// <summary>
	/// Called once per Lua state: builds the method and field tables and hands them, with the Lua
	/// name and the CSU1CS.CSBUCBase base type, to LuaScriptMgr.RegisterLib.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua calls with its callback, and "New" maps to the constructor
		// wrapper, so renaming an entry changes the Lua-side API.
		LuaMethod[] LuaMethodLoadDefaultArgs = new LuaMethod[]
		{
			new LuaMethod("DictResetAll", new LuaCSFunction(DictResetAll)),
			new LuaMethod("DictMaxSet", new LuaCSFunction(DictMaxSet)),
			new LuaMethod("DictMinSet", new LuaCSFunction(DictMinSet)),
			new LuaMethod("DictMax2CurSet", new LuaCSFunction(DictMax2CurSet)),
			new LuaMethod("DictCalcGroupSet", new LuaCSFunction(DictCalcGroupSet)),
			new LuaMethod("DictAttr2BaseSet", new LuaCSFunction(DictAttr2BaseSet)),
			new LuaMethod("GetValMax", new LuaCSFunction(GetValMax)),
			new LuaMethod("GetValMin", new LuaCSFunction(GetValMin)),
			new LuaMethod("GetVal", new LuaCSFunction(GetVal)),
			new LuaMethod("SetVal", new LuaCSFunction(SetVal)),
			new LuaMethod("SetUnitAttrDouble", new LuaCSFunction(SetUnitAttrDouble)),
			new LuaMethod("IsBaseAttr", new LuaCSFunction(IsBaseAttr)),
			new LuaMethod("IsMulAttr", new LuaCSFunction(IsMulAttr)),
			new LuaMethod("IsCurAttr", new LuaCSFunction(IsCurAttr)),
			new LuaMethod("New", new LuaCSFunction(_CreateCSU1CS_CSAttrContainer)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// The container exposes no fields or properties to Lua, so the field table is empty.
		LuaField[] LuaFieldLoadDefaultArgs = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSAttrContainer", typeof(CSU1CS.CSAttrContainer), LuaMethodLoadDefaultArgs, LuaFieldLoadDefaultArgs, typeof(CSU1CS.CSBUCBase));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSU1CS_CSAttrContainer(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which for a constructor call is the
		// number of Lua arguments; only the parameterless constructor is bound, so New() with zero
		// arguments is the one accepted form.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSU1CS.CSAttrContainer obj = new CSU1CS.CSAttrContainer();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// Any other argument count, e.g. New(5), ends here and reports an error to Lua naming the
		// method instead of building an object.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSAttrContainer.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DictResetAll(IntPtr L)
	{
		// Static member, so no self is read: the expected count of 0 means Lua calls it with no
		// arguments at all.
		LuaScriptMgr.CheckArgsCount(L, 0);
		CSU1CS.CSAttrContainer.DictResetAll();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DictMaxSet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Lua numbers arrive as double and the cast to int truncates toward zero, so 3.9 becomes 3
		// and -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSAttrContainer.DictMaxSet(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DictMinSet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Unlike DictMaxSet, the second value stays a double, so a fractional value such as 0.5
		// reaches the container unchanged.
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSAttrContainer.DictMinSet(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DictMax2CurSet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSAttrContainer.DictMax2CurSet(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DictCalcGroupSet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSU1CS.CSAttrContainer.DictCalcGroupSet(arg0, arg1, arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DictAttr2BaseSet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSAttrContainer.DictAttr2BaseSet(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetValMax(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Instance call: the count of 2 includes the container at index 1, so Lua calls it with
		// method syntax and one attribute id.
		CSU1CS.CSAttrContainer obj = (CSU1CS.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAttrContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetValMax(arg0);
		LuaScriptMgr.Push(L, o);
		// Returning 1 tells Lua that exactly one value, the pushed double, is the result of the
		// call.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetValMin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSAttrContainer obj = (CSU1CS.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAttrContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetValMin(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSAttrContainer obj = (CSU1CS.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAttrContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetVal(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetVal(IntPtr L)
	{
		// Takes self, an attribute id and a double value; nothing is pushed, so the wrapper
		// returns 0 and the Lua call yields no result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSAttrContainer obj = (CSU1CS.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAttrContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetVal(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetUnitAttrDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSAttrContainer obj = (CSU1CS.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAttrContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetUnitAttrDouble(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsBaseAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSAttrContainer obj = (CSU1CS.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAttrContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The bool result is pushed as a Lua boolean; IsMulAttr and IsCurAttr follow the same
		// read-call-push pattern.
		bool o = obj.IsBaseAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsMulAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSAttrContainer obj = (CSU1CS.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAttrContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsMulAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsCurAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSAttrContainer obj = (CSU1CS.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSAttrContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsCurAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
