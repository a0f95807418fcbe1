/*
 * Exposes the CSCGameDB config store to Lua. Register builds a table of native callbacks and
 * passes it to LuaScriptMgr.RegisterLib under the Lua name CSCGameDB. A script first calls
 * GetInstance with no arguments to obtain the database object. It then calls the row getters on
 * that object with colon syntax, so each getter finds the database in stack slot 1 and a numeric
 * row id in slot 2. Every callback reads its arguments off the Lua stack, calls the matching
 * CSCGameDB method, pushes the one result and returns 1, which is the count of values handed back
 * to Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for CSCGameDB: GetInstance, then one getter per config table (by row id).
/// </summary>
public class CSCGameDBWrap
{
	/// <summary>
	/// Cached Type object that GetClassType hands back to Lua; nothing in this class reassigns it.
	/// </summary>
	private static Type classType = typeof(CSCGameDB);

	/// <summary>
	/// Must run on a Lua state before any script uses CSCGameDB. The strings in the method table
	/// are the exact names scripts call, so renaming an entry changes the name scripts must use.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with a static callback only by sitting in the same
		// constructor call, so the name and the callback have to be changed together.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetInstance", new LuaCSFunction(GetInstance)),
			new LuaMethod("GetUnitSDesc", new LuaCSFunction(GetUnitSDesc)),
			new LuaMethod("GetUnitCDesc", new LuaCSFunction(GetUnitCDesc)),
			new LuaMethod("GetUnitAttrDesc", new LuaCSFunction(GetUnitAttrDesc)),
			new LuaMethod("GetUnitTipsDesc", new LuaCSFunction(GetUnitTipsDesc)),
			new LuaMethod("GetUnitEffectCDesc", new LuaCSFunction(GetUnitEffectCDesc)),
			new LuaMethod("GetUnitSkinCDesc", new LuaCSFunction(GetUnitSkinCDesc)),
			new LuaMethod("GetSkillSDesc", new LuaCSFunction(GetSkillSDesc)),
			new LuaMethod("GetSkillCDesc", new LuaCSFunction(GetSkillCDesc)),
			new LuaMethod("GetSkillCExtEfxDesc", new LuaCSFunction(GetSkillCExtEfxDesc)),
			new LuaMethod("GetSkillStageDesc", new LuaCSFunction(GetSkillStageDesc)),
			new LuaMethod("GetSkillRandomDesc", new LuaCSFunction(GetSkillRandomDesc)),
			new LuaMethod("GetSkillMapDesc", new LuaCSFunction(GetSkillMapDesc)),
			new LuaMethod("GetBuffSDesc", new LuaCSFunction(GetBuffSDesc)),
			new LuaMethod("GetBuffCDesc", new LuaCSFunction(GetBuffCDesc)),
			new LuaMethod("GetBuffMapDesc", new LuaCSFunction(GetBuffMapDesc)),
			new LuaMethod("GetFixFunctionDesc", new LuaCSFunction(GetFixFunctionDesc)),
			new LuaMethod("GetAIBehaviorTreeDesc", new LuaCSFunction(GetAIBehaviorTreeDesc)),
			new LuaMethod("GetCommanderSkillSDesc", new LuaCSFunction(GetCommanderSkillSDesc)),
			new LuaMethod("GetNeutralUnitDesc", new LuaCSFunction(GetNeutralUnitDesc)),
			new LuaMethod("GetSummonUnitSDesc", new LuaCSFunction(GetSummonUnitSDesc)),
			new LuaMethod("GetUIPrefabWordDesc", new LuaCSFunction(GetUIPrefabWordDesc)),
			new LuaMethod("GetTestConf", new LuaCSFunction(GetTestConf)),
			new LuaMethod("IsLanguageDataInitFinish", new LuaCSFunction(IsLanguageDataInitFinish)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// No fields are exposed for the database, so Lua reaches its data only through the methods
		// above.
		LuaField[] fields = new LuaField[0];

		// Publishes the methods under the Lua name CSCGameDB, tied to the CSCGameDB type, with
		// System.Object given as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCGameDB", typeof(CSCGameDB), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code invokes through a function
	/// pointer, which ahead-of-time compiled runtimes need for static methods passed across that
	/// boundary; every callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Reads no arguments and makes no count check, so extra arguments from Lua are ignored;
		// returning 1 tells Lua that one value was pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		// Exactly zero arguments are required, so scripts must write CSCGameDB.GetInstance(). A
		// colon call passes the library table as an argument, which makes the count 1, and the
		// call fails here.
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Pushes the returned instance as a reference Lua can hold; the later getter calls pass
		// that same value back in slot 1.
		LuaScriptMgr.PushObject(L, CSCGameDB.GetInstance());
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTestConf(IntPtr L)
	{
		// One argument, the database itself, as in db:GetTestConf(), where the colon places db in
		// slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Recovers the C# object behind the userdata in slot 1 and casts it; the string names the
		// type that slot is expected to hold.
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		LuaScriptMgr.PushObject(L, obj.GetTestConf());
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsLanguageDataInitFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		// Uses Push rather than PushObject, so the result reaches Lua as a plain value instead of
		// a wrapped object.
		LuaScriptMgr.Push(L, obj.IsLanguageDataInitFinish());
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnitSDesc(IntPtr L)
	{
		// Two arguments: the database in slot 1 and the row id in slot 2, as in
		// db:GetUnitSDesc(1001). Any other count raises a Lua error before the lookup runs.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		// Lua numbers arrive as double and the cast truncates toward zero, so an id of 12.9 looks
		// up row 12 and -3.7 looks up row -3. In C# the int result of a double outside the int
		// range is not specified.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The lookup result is pushed unchanged. This wrapper adds no check for a missing row, so
		// what Lua receives for an unknown id depends on CSCGameDB alone.
		LuaScriptMgr.PushObject(L, obj.GetUnitSDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnitCDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetUnitCDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnitAttrDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetUnitAttrDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnitTipsDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetUnitTipsDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnitEffectCDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetUnitEffectCDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUnitSkinCDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetUnitSkinCDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSkillSDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		// Same conversion as the unit getters: the skill ids 2.0 and 2.5 both read row 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetSkillSDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSkillCDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetSkillCDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSkillCExtEfxDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetSkillCExtEfxDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSkillStageDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetSkillStageDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSkillRandomDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetSkillRandomDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSkillMapDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetSkillMapDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBuffSDesc(IntPtr L)
	{
		// Calling with a dot instead of a colon, as in db.GetBuffSDesc(7), passes only 7; the
		// count is then 1 and the check rejects the call.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetBuffSDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBuffCDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetBuffCDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBuffMapDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetBuffMapDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetFixFunctionDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetFixFunctionDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAIBehaviorTreeDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetAIBehaviorTreeDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCommanderSkillSDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The database object is fetched before slot 2 is read, so a wrong first argument is dealt
		// with before the id is looked at.
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetCommanderSkillSDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetNeutralUnitDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetNeutralUnitDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSummonUnitSDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetSummonUnitSDesc(arg0));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUIPrefabWordDesc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCGameDB obj = (CSCGameDB)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCGameDB");
		// Like every row getter here, this one returns exactly one value, so local w =
		// db:GetUIPrefabWordDesc(3) receives a single result whatever the lookup gave.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushObject(L, obj.GetUIPrefabWordDesc(arg0));
		return 1;
	}
}
