/// <summary>
/// Exposes static members of LuaGMUtil to Lua scripts as a library named "LuaGMUtil". Register
/// pairs each Lua-visible name with a callback and passes them to LuaScriptMgr.RegisterLib, with no
/// fields and object as the base type; it must run for a Lua state before scripts there can call
/// these names. Each callback reads its arguments from the Lua stack by position, starting at slot
/// 1, and converts them to numbers, strings, booleans, tables or functions. It then calls the
/// LuaGMUtil member of the same name, pushes any return value, and returns how many values it
/// pushed, which is how Lua learns the result count. Most callbacks require an exact argument
/// count, while New and TestCallByLuaTableMessageQueue branch on the stack size instead.
/// </summary>
public class LuaGMUtilWrap
{
	/// <summary>
	/// Cached Type object that GetClassType hands to Lua, so every call pushes the same System.Type
	/// for LuaGMUtil.
	/// </summary>
	private static System.Type classType = typeof(LuaGMUtil);

	public static void Register(System.IntPtr L)
	{
		// Each string is the name Lua code calls, and it is bound to the callback beside it. Most
		// names match the wrapped LuaGMUtil member, but "New" maps to _CreateLuaGMUtil. Changing a
		// string renames the Lua entry point with no C# compile error, so any Lua code that uses
		// the old name fails only at run time.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("TerrainHide", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.TerrainHide)),
			new LuaMethod("PrintBGPool", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.PrintBGPool)),
			new LuaMethod("ParticleLodSet", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.ParticleLodSet)),
			new LuaMethod("DetectLeakSetMode", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.DetectLeakSetMode)),
			new LuaMethod("DetectLeakSetLuaInfo", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.DetectLeakSetLuaInfo)),
			new LuaMethod("DetectLeakFullGC", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.DetectLeakFullGC)),
			new LuaMethod("DetectLeakStepGC", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.DetectLeakStepGC)),
			new LuaMethod("LogPoolErr", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.LogPoolErr)),
			new LuaMethod("ClearMem", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.ClearMem)),
			new LuaMethod("FastClearMem", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.FastClearMem)),
			new LuaMethod("ClearLuaFunctionRef", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.ClearLuaFunctionRef)),
			new LuaMethod("PrintObjectPoolStat", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.PrintObjectPoolStat)),
			new LuaMethod("PrintLogMemUse", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.PrintLogMemUse)),
			new LuaMethod("PrintLoadedAssets", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.PrintLoadedAssets)),
			new LuaMethod("CheckAssetBundleDependenciesConflict", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.CheckAssetBundleDependenciesConflict)),
			new LuaMethod("GetRelateBundles", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.GetRelateBundles)),
			new LuaMethod("SceneLoad", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.SceneLoad)),
			new LuaMethod("PrintLuaObjectTranslator", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.PrintLuaObjectTranslator)),
			new LuaMethod("PrintRefrencedAssetBetweenBundle", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.PrintRefrencedAssetBetweenBundle)),
			new LuaMethod("GetAllUnitSkinPrefabs", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.GetAllUnitSkinPrefabs)),
			new LuaMethod("ForceLowMemory", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.ForceLowMemory)),
			new LuaMethod("LowMemoryCounter", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.LowMemoryCounter)),
			new LuaMethod("SetUnitGMQuality", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.SetUnitGMQuality)),
			new LuaMethod("SetEfxGMQuality", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.SetEfxGMQuality)),
			new LuaMethod("SetFOW", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.SetFOW)),
			new LuaMethod("LuaBeginGCProfiler", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.LuaBeginGCProfiler)),
			new LuaMethod("LuaEndGCProfiler", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.LuaEndGCProfiler)),
			new LuaMethod("TestPinLuaTable", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.TestPinLuaTable)),
			new LuaMethod("TestCSharpEmptyFunc", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.TestCSharpEmptyFunc)),
			new LuaMethod("TestCSharpLoop", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.TestCSharpLoop)),
			new LuaMethod("TestScriptCrash", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.TestScriptCrash)),
			new LuaMethod("TestScriptCrashEx", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.TestScriptCrashEx)),
			new LuaMethod("TestCSharpLoopCallC", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.TestCSharpLoopCallC)),
			new LuaMethod("TestCallByLuaTableMessageQueue", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.TestCallByLuaTableMessageQueue)),
			new LuaMethod("InitILRunTime", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.InitILRunTime)),
			new LuaMethod("TestILRunTime", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.TestILRunTime)),
			new LuaMethod("EnableRendererWithLayer", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.EnableRendererWithLayer)),
			new LuaMethod("StopFastDecalRendering", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.StopFastDecalRendering)),
			new LuaMethod("EnableEnvRendererInScene", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.EnableEnvRendererInScene)),
			new LuaMethod("CreateEmptyEffect", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.CreateEmptyEffect)),
			new LuaMethod("EnableLuaDeadloopCheck", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.EnableLuaDeadloopCheck)),
			new LuaMethod("EnableCSharpDeadloopCheck", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.EnableCSharpDeadloopCheck)),
			new LuaMethod("GGGEnableCSProfile", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.GGGEnableCSProfile)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(LuaGMUtilWrap._CreateLuaGMUtil)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(LuaGMUtilWrap.GetClassType))
		};
		// LuaGMUtil exposes no fields or properties to Lua, so an empty array is passed rather
		// than a list of accessors.
		LuaField[] fields = new LuaField[0];
		// The library is registered under the global name "LuaGMUtil", with object as the base
		// type, so Lua sees no other wrapped parent class behind it.
		LuaScriptMgr.RegisterLib(L, "LuaGMUtil", typeof(LuaGMUtil), methods, fields, typeof(object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateLuaGMUtil(System.IntPtr L)
	{
		// The stack top equals the number of arguments Lua passed. LuaGMUtil.New() gives 0 and
		// builds an instance, while LuaGMUtil.New(1) gives 1 and takes the error branch.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);
		int result;
		if (count == 0)
		{
			LuaGMUtil obj = new LuaGMUtil();
			// The new instance is pushed onto the Lua stack, and returning 1 tells Lua that
			// exactly one value was produced.
			LuaScriptMgr.PushObject(L, obj);
			result = 1;
		}
		else
		{
			// Raises a Lua error naming the method, for any call that passes arguments. The 0
			// below is returned only if control comes back here, meaning no values were pushed.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: LuaGMUtil.New");
			result = 0;
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// One value, the System.Type of LuaGMUtil, is pushed, so Lua receives it as a single
		// return value.
		LuaScriptMgr.Push(L, LuaGMUtilWrap.classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TerrainHide(System.IntPtr L)
	{
		// Zero-argument wrappers like this check for an empty stack first, so a Lua call that
		// passes extra values is rejected before LuaGMUtil is touched. The 0 return gives the Lua
		// caller no results.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.TerrainHide();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PrintBGPool(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.PrintBGPool();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ParticleLodSet(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.ParticleLodSet();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DetectLeakSetMode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is cast to int, which drops any fraction toward zero: 2.9 becomes mode 2
		// and -2.9 becomes -2.
		int i = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaGMUtil.DetectLeakSetMode(i);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DetectLeakSetLuaInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// The four integers are read in order from slots 1 to 4, so the Lua caller must pass
		// depth, top, toplua0Set and luavaluesstackcount in that order. Each value is truncated as
		// it is cast to int.
		int depth = (int)LuaScriptMgr.GetNumber(L, 1);
		int top = (int)LuaScriptMgr.GetNumber(L, 2);
		int toplua0Set = (int)LuaScriptMgr.GetNumber(L, 3);
		int luavaluesstackcount = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaGMUtil.DetectLeakSetLuaInfo(depth, top, toplua0Set, luavaluesstackcount);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DetectLeakFullGC(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.DetectLeakFullGC();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int DetectLeakStepGC(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.DetectLeakStepGC();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LogPoolErr(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.LogPoolErr();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearMem(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.ClearMem();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FastClearMem(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.FastClearMem();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearLuaFunctionRef(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua value in slot 1 is fetched as a LuaFunction wrapper before it is passed on, so
		// the LuaGMUtil side works with the C# wrapper, not with a raw stack slot.
		LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		LuaGMUtil.ClearLuaFunctionRef(func);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PrintObjectPoolStat(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.PrintObjectPoolStat();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PrintLogMemUse(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.PrintLogMemUse();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PrintLoadedAssets(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.PrintLoadedAssets();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckAssetBundleDependenciesConflict(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is read as a LuaTable wrapper, and the whole table is handed to LuaGMUtil without
		// being converted to a C# collection here.
		LuaInterface.LuaTable bundleNames = LuaScriptMgr.GetLuaTable(L, 1);
		LuaGMUtil.CheckAssetBundleDependenciesConflict(bundleNames);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRelateBundles(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is read as a string naming the bundle, and nothing is pushed back. Any result
		// stays on the C# side, and Lua gets no values.
		string targetBundle = LuaScriptMgr.GetLuaString(L, 1);
		LuaGMUtil.GetRelateBundles(targetBundle);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SceneLoad(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The scene name comes from slot 1 as a string. The call is made synchronously within this
		// callback, and nothing is returned to Lua.
		string scenename = LuaScriptMgr.GetLuaString(L, 1);
		LuaGMUtil.SceneLoad(scenename);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PrintLuaObjectTranslator(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.PrintLuaObjectTranslator();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PrintRefrencedAssetBetweenBundle(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The order of the two strings matters: slot 1 is passed as owner and slot 2 as target, so
		// swapping them in Lua swaps the roles.
		string owner = LuaScriptMgr.GetLuaString(L, 1);
		string target = LuaScriptMgr.GetLuaString(L, 2);
		LuaGMUtil.PrintRefrencedAssetBetweenBundle(owner, target);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetAllUnitSkinPrefabs(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The string array is pushed as a single Lua value, so the return count is 1 however many
		// prefabs it holds.
		string[] allUnitSkinPrefabs = LuaGMUtil.GetAllUnitSkinPrefabs();
		LuaScriptMgr.PushArray(L, allUnitSkinPrefabs);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ForceLowMemory(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.ForceLowMemory();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LowMemoryCounter(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The int counter from LuaGMUtil is pushed as one Lua number, which is why this wrapper
		// returns 1 instead of 0.
		int o = LuaGMUtil.LowMemoryCounter();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetUnitGMQuality(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The quality type is passed through as a raw string, without any check here against a set
		// of allowed values.
		string type = LuaScriptMgr.GetLuaString(L, 1);
		LuaGMUtil.SetUnitGMQuality(type);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetEfxGMQuality(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string type = LuaScriptMgr.GetLuaString(L, 1);
		LuaGMUtil.SetEfxGMQuality(type);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetFOW(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The first two arguments keep their fractions as floats, and only the third is truncated
		// to int. SetFOW(0.5, 0.25, 3.7) from Lua reaches LuaGMUtil as (0.5f, 0.25f, 3).
		float r = (float)LuaScriptMgr.GetNumber(L, 1);
		float g = (float)LuaScriptMgr.GetNumber(L, 2);
		int b = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaGMUtil.SetFOW(r, g, b);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LuaBeginGCProfiler(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and returns nothing to Lua. The matching LuaEndGCProfiler wrapper
		// below also takes no arguments.
		LuaGMUtil.LuaBeginGCProfiler();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LuaEndGCProfiler(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.LuaEndGCProfiler();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TestPinLuaTable(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The string result is pushed back to Lua, so this test entry point returns one value
		// while the other Test wrappers return none.
		string o = LuaGMUtil.TestPinLuaTable();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TestCSharpEmptyFunc(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.TestCSharpEmptyFunc();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TestCSharpLoop(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is truncated to an int count, so TestCSharpLoop(10.8) passes 10.
		int count = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaGMUtil.TestCSharpLoop(count);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TestScriptCrash(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.TestScriptCrash();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TestScriptCrashEx(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single numeric argument is truncated to int before the call, so 1.9 arrives as 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaGMUtil.TestScriptCrashEx(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TestCSharpLoopCallC(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The same truncation applies here: TestCSharpLoopCallC(3.5) passes a count of 3.
		int count = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaGMUtil.TestCSharpLoopCallC(count);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TestCallByLuaTableMessageQueue(System.IntPtr L)
	{
		// Overloads are chosen by argument count, not by type. One argument calls the
		// single-parameter overload, two call the two-parameter overload, and zero or three or
		// more arguments raise an error. For example, (5, 2.5) becomes the call (5, 2).
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);
		int result;
		if (count == 1)
		{
			int arg = (int)LuaScriptMgr.GetNumber(L, 1);
			LuaGMUtil.TestCallByLuaTableMessageQueue(arg);
			result = 0;
		}
		else if (count == 2)
		{
			// Both numbers are truncated independently, and their order from slots 1 and 2 is kept
			// when they are passed to LuaGMUtil.
			int arg = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
			LuaGMUtil.TestCallByLuaTableMessageQueue(arg, arg2);
			result = 0;
		}
		else
		{
			// Reached for zero or more than two arguments. It raises a Lua error naming the
			// method, and no LuaGMUtil overload is called.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: LuaGMUtil.TestCallByLuaTableMessageQueue");
			result = 0;
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitILRunTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.InitILRunTime();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TestILRunTime(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is truncated to an int count before it reaches LuaGMUtil.TestILRunTime.
		int count = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaGMUtil.TestILRunTime(count);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EnableRendererWithLayer(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The layer name is read from slot 1 and the flag from slot 2, so a call from Lua must
		// give the name first.
		string layerName = LuaScriptMgr.GetLuaString(L, 1);
		bool enable = LuaScriptMgr.GetBoolean(L, 2);
		LuaGMUtil.EnableRendererWithLayer(layerName, enable);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StopFastDecalRendering(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is read as a boolean and forwarded unchanged as the stop flag, and nothing is
		// returned to Lua.
		bool stop = LuaScriptMgr.GetBoolean(L, 1);
		LuaGMUtil.StopFastDecalRendering(stop);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EnableEnvRendererInScene(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single boolean from slot 1 is forwarded directly as the enable flag.
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaGMUtil.EnableEnvRendererInScene(enable);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateEmptyEffect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Although the method creates an effect, its only input is the boolean in slot 1, which is
		// passed through as enable.
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaGMUtil.CreateEmptyEffect(enable);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EnableLuaDeadloopCheck(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 must hold the boolean flag, which is forwarded to LuaGMUtil and applies to the
		// Lua-side check.
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaGMUtil.EnableLuaDeadloopCheck(enable);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EnableCSharpDeadloopCheck(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads the same boolean as the Lua-side wrapper above, but this one forwards it to the
		// C#-side check.
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		LuaGMUtil.EnableCSharpDeadloopCheck(enable);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GGGEnableCSProfile(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Two booleans are read in order: slot 1 becomes enable and slot 2 becomes autoSetOn, and
		// both are passed to LuaGMUtil in that order.
		bool enable = LuaScriptMgr.GetBoolean(L, 1);
		bool autoSetOn = LuaScriptMgr.GetBoolean(L, 2);
		LuaGMUtil.GGGEnableCSProfile(enable, autoSetOn);
		return 0;
	}
}
