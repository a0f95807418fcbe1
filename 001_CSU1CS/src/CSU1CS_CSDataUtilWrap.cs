/// <summary>
/// Exposes the static members of CSU1CS.CSDataUtil to Lua scripts. Register builds a table of
/// callable functions and a table of field getter/setter pairs, then passes both to
/// LuaScriptMgr.RegisterLib under the name "CSU1CS.CSDataUtil". Each wrapper reads its inputs from
/// the Lua stack at L, converts them, and then either forwards them to a CSDataUtil static method
/// or assigns them to a CSDataUtil static field. It returns the number of values it pushed back to
/// Lua. This class keeps no instance state; all shared state lives in CSDataUtil's statics.
/// </summary>
public class CSU1CS_CSDataUtilWrap
{
	public CSU1CS_CSDataUtilWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		// Each string is the name Lua code uses, and it does not have to match the C# wrapper it
		// maps to: "New" maps to _CreateCSU1CS_CSDataUtil.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("AddPathFindTick", AddPathFindTick),
			new LuaMethod("SetBasePos", SetBasePos),
			new LuaMethod("AddRetreatRandomPos", AddRetreatRandomPos),
			new LuaMethod("SetMapCenter", SetMapCenter),
			new LuaMethod("New", _CreateCSU1CS_CSDataUtil),
			new LuaMethod("GetClassType", GetClassType)
		};

		// Each entry pairs a getter with a setter, so Lua can both read and reassign every listed
		// static, including MAX_TEAM_COUNT and the array fields.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("MAX_TEAM_COUNT", get_MAX_TEAM_COUNT, set_MAX_TEAM_COUNT),
			new LuaField("s_enemyBasePos", get_s_enemyBasePos, set_s_enemyBasePos),
			new LuaField("s_retreatRandomPos", get_s_retreatRandomPos, set_s_retreatRandomPos),
			new LuaField("isSet", get_isSet, set_isSet),
			new LuaField("s_mapXmin", get_s_mapXmin, set_s_mapXmin),
			new LuaField("s_mapXmax", get_s_mapXmax, set_s_mapXmax),
			new LuaField("s_mapYmin", get_s_mapYmin, set_s_mapYmin),
			new LuaField("s_mapYmax", get_s_mapYmax, set_s_mapYmax),
			new LuaField("s_findPathTickLv", get_s_findPathTickLv, set_s_findPathTickLv),
			new LuaField("s_mapCenter", get_s_mapCenter, set_s_mapCenter),
			new LuaField("s_mapSize", get_s_mapSize, set_s_mapSize)
		};

		// The type passed here is typeof(CSU1CS.CSDataUtil), the same type cached in classType.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSDataUtil", typeof(CSU1CS.CSDataUtil), methods, fields, (System.Type)null);
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSU1CS_CSDataUtil(System.IntPtr L)
	{
		// Any Lua call to New raises a Lua error with this message, so scripts cannot create
		// CSDataUtil instances and must work through its statics.
		LuaInterface.LuaDLL.luaL_error(L, "CSU1CS.CSDataUtil class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type object from classType as the single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MAX_TEAM_COUNT(System.IntPtr L)
	{
		// Each getter pushes one value and returns 1 as the Lua result count. The arrays go
		// through PushArray, the list through PushObject and the point fields through PushValue.
		LuaScriptMgr.Push(L, CSU1CS.CSDataUtil.MAX_TEAM_COUNT);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_enemyBasePos(System.IntPtr L)
	{
		LuaScriptMgr.PushArray(L, CSU1CS.CSDataUtil.s_enemyBasePos);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_retreatRandomPos(System.IntPtr L)
	{
		LuaScriptMgr.PushArray(L, CSU1CS.CSDataUtil.s_retreatRandomPos);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isSet(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, CSU1CS.CSDataUtil.isSet);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapXmin(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, CSU1CS.CSDataUtil.s_mapXmin);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapXmax(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, CSU1CS.CSDataUtil.s_mapXmax);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapYmin(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, CSU1CS.CSDataUtil.s_mapYmin);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapYmax(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, CSU1CS.CSDataUtil.s_mapYmax);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_findPathTickLv(System.IntPtr L)
	{
		// s_findPathTickLv is a List rather than an array, which is why this getter uses
		// PushObject instead of PushArray.
		LuaScriptMgr.PushObject(L, CSU1CS.CSDataUtil.s_findPathTickLv);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapCenter(System.IntPtr L)
	{
		LuaScriptMgr.PushValue(L, CSU1CS.CSDataUtil.s_mapCenter);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapSize(System.IntPtr L)
	{
		LuaScriptMgr.PushValue(L, CSU1CS.CSDataUtil.s_mapSize);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MAX_TEAM_COUNT(System.IntPtr L)
	{
		// Setters read the assigned value from stack slot 3, and slots 1 and 2 are never read. The
		// cast truncates toward zero, so 3.9 stores 3 and -3.9 stores -3.
		CSU1CS.CSDataUtil.MAX_TEAM_COUNT = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_enemyBasePos(System.IntPtr L)
	{
		// Replaces the whole array reference with the array returned by GetArrayObject. Elements
		// of the previous array are not merged into the new one.
		CSU1CS.CSDataUtil.s_enemyBasePos = LuaScriptMgr.GetArrayObject<CSPoint2D>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_retreatRandomPos(System.IntPtr L)
	{
		// The element type is List<CSPoint2D>, so each slot of this array holds its own list of
		// points.
		CSU1CS.CSDataUtil.s_retreatRandomPos = LuaScriptMgr.GetArrayObject<System.Collections.Generic.List<CSPoint2D>>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isSet(System.IntPtr L)
	{
		CSU1CS.CSDataUtil.isSet = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapXmin(System.IntPtr L)
	{
		// The double from the stack is stored unchanged, with no clamping and no ordering check
		// against s_mapXmax. The other three bound setters behave the same way.
		CSU1CS.CSDataUtil.s_mapXmin = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapXmax(System.IntPtr L)
	{
		CSU1CS.CSDataUtil.s_mapXmax = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapYmin(System.IntPtr L)
	{
		CSU1CS.CSDataUtil.s_mapYmin = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapYmax(System.IntPtr L)
	{
		CSU1CS.CSDataUtil.s_mapYmax = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_findPathTickLv(System.IntPtr L)
	{
		// GetNetObject is asked for the exact list type and its result is cast. If a non-null
		// object of another type comes back, the cast throws InvalidCastException.
		CSU1CS.CSDataUtil.s_findPathTickLv = (System.Collections.Generic.List<CSU1CS.CSDataUtil.STPathFindTickLV>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<CSU1CS.CSDataUtil.STPathFindTickLV>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapCenter(System.IntPtr L)
	{
		CSU1CS.CSDataUtil.s_mapCenter = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapSize(System.IntPtr L)
	{
		CSU1CS.CSDataUtil.s_mapSize = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddPathFindTick(System.IntPtr L)
	{
		// Static-method wrappers read their arguments from slot 1 upward, after the count is
		// checked against 3. Slot 1 is truncated to int, so 1.5 becomes 1, while slots 2 and 3
		// stay double.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		CSU1CS.CSDataUtil.AddPathFindTick(arg0, arg1, arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetBasePos(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// All three arguments are truncated to int here. AddPathFindTick and AddRetreatRandomPos,
		// by contrast, keep their last two arguments as doubles.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSU1CS.CSDataUtil.SetBasePos(arg0, arg1, arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddRetreatRandomPos(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		CSU1CS.CSDataUtil.AddRetreatRandomPos(arg0, arg1, arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetMapCenter(System.IntPtr L)
	{
		// This is the only wrapper that checks for four arguments. All four are passed on as
		// unconverted doubles.
		LuaScriptMgr.CheckArgsCount(L, 4);
		double arg0 = LuaScriptMgr.GetNumber(L, 1);
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		CSU1CS.CSDataUtil.SetMapCenter(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Set once by the static field initializer and pushed by GetClassType.
	/// </summary>
	static System.Type classType = typeof(CSU1CS.CSDataUtil);
}
