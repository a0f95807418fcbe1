/// <summary>
/// Lua binding for the static data in MELVAREX.CSDataUtil. Every field has both a getter and a
/// setter, so scripts can overwrite any shared battle-map value at run time.
/// </summary>
public class MELVAREX_CSDataUtilWrap {
	/// <summary>
	/// Builds a method table and a field table and passes both to LuaScriptMgr.RegisterLib under
	/// the Lua name "MELVAREX.CSDataUtil", together with the CSDataUtil type. This has to run on a
	/// given Lua state before scripts there can use that name.
	/// </summary>
	public static void Register(System.IntPtr L) {
		// The first four entries forward to the static CSDataUtil methods of the same name. "New"
		// and "GetClassType" are extra entries supplied by this wrapper.
		LuaMethod[] a = new LuaMethod[]{
			new LuaMethod("AddPathFindTick", new LuaInterface.LuaCSFunction(AddPathFindTick)), 
			new LuaMethod("SetBasePos", new LuaInterface.LuaCSFunction(SetBasePos)), 
			new LuaMethod("AddRetreatRandomPos", new LuaInterface.LuaCSFunction(AddRetreatRandomPos)), 
			new LuaMethod("SetMapCenter", new LuaInterface.LuaCSFunction(SetMapCenter)), 
			new LuaMethod("New", _CreateMELVAREX_CSDataUtil), 
			new LuaMethod("GetClassType", GetClassType), 
		};
		// Each entry pairs a Lua field name with a getter and a setter. Every getter pushes one
		// value and returns 1. Every setter reads the new value from stack slot 3 and returns 0,
		// because it leaves nothing on the stack.
		LuaField[] b = new LuaField[]{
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
			new LuaField("s_mapSize", get_s_mapSize, set_s_mapSize), 
		};

		LuaScriptMgr.RegisterLib(L, "MELVAREX.CSDataUtil", typeof(MELVAREX.CSDataUtil), a, b, null);
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateMELVAREX_CSDataUtil(System.IntPtr L) {
		// Calling New from Lua raises a Lua error instead of creating an instance, so scripts can
		// only reach this class through its static members.
		LuaInterface.LuaDLL.luaL_error(L, "MELVAREX.CSDataUtil class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// The type object is looked up once, when the class is initialised, and reused by every
	/// GetClassType call.
	/// </summary>
	static System.Type classType = typeof(MELVAREX.CSDataUtil);

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L) {
		// Pushes the System.Type itself rather than an instance; returning 1 tells Lua there is
		// one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MAX_TEAM_COUNT(System.IntPtr L) {
		LuaScriptMgr.Push(L, MELVAREX.CSDataUtil.MAX_TEAM_COUNT);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_enemyBasePos(System.IntPtr L) {
		// The CSPoint2D array goes to Lua through PushArray. A script that reads this field gets
		// whatever that call produces for the current array reference.
		LuaScriptMgr.PushArray(L, MELVAREX.CSDataUtil.s_enemyBasePos);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_retreatRandomPos(System.IntPtr L) {
		// The array of lists goes through the same PushArray path as s_enemyBasePos.
		LuaScriptMgr.PushArray(L, MELVAREX.CSDataUtil.s_retreatRandomPos);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isSet(System.IntPtr L) {
		LuaScriptMgr.Push(L, MELVAREX.CSDataUtil.isSet);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapXmin(System.IntPtr L) {
		LuaScriptMgr.Push(L, MELVAREX.CSDataUtil.s_mapXmin);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapXmax(System.IntPtr L) {
		LuaScriptMgr.Push(L, MELVAREX.CSDataUtil.s_mapXmax);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapYmin(System.IntPtr L) {
		LuaScriptMgr.Push(L, MELVAREX.CSDataUtil.s_mapYmin);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapYmax(System.IntPtr L) {
		LuaScriptMgr.Push(L, MELVAREX.CSDataUtil.s_mapYmax);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_findPathTickLv(System.IntPtr L) {
		// This list is pushed as an object, not as an array. Lua therefore sees a .NET object
		// rather than an array of its elements.
		LuaScriptMgr.PushObject(L, MELVAREX.CSDataUtil.s_findPathTickLv);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapCenter(System.IntPtr L) {
		// The map centre and map size are pushed with PushValue, unlike the list above, which uses
		// PushObject.
		LuaScriptMgr.PushValue(L, MELVAREX.CSDataUtil.s_mapCenter);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_s_mapSize(System.IntPtr L) {
		LuaScriptMgr.PushValue(L, MELVAREX.CSDataUtil.s_mapSize);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MAX_TEAM_COUNT(System.IntPtr L) {
		// Lua numbers arrive as double, and the int cast truncates toward zero. For example, a
		// script that assigns 4.9 stores 4, and one that assigns -1.5 stores -1.
		MELVAREX.CSDataUtil.MAX_TEAM_COUNT = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_enemyBasePos(System.IntPtr L) {
		// Replaces the whole array with the one read from slot 3. No element is copied into the
		// existing array.
		MELVAREX.CSDataUtil.s_enemyBasePos = LuaScriptMgr.GetArrayObject<CSPoint2D>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_retreatRandomPos(System.IntPtr L) {
		// The element type here is a List of CSPoint2D, so each slot of the new array holds a
		// whole list of points.
		MELVAREX.CSDataUtil.s_retreatRandomPos = LuaScriptMgr.GetArrayObject<System.Collections.Generic.List<CSPoint2D>>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isSet(System.IntPtr L) {
		MELVAREX.CSDataUtil.isSet = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapXmin(System.IntPtr L) {
		// Each map bound is stored as a number exactly as given. Nothing here checks that the
		// minimum stays below the matching maximum.
		MELVAREX.CSDataUtil.s_mapXmin = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapXmax(System.IntPtr L) {
		MELVAREX.CSDataUtil.s_mapXmax = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapYmin(System.IntPtr L) {
		MELVAREX.CSDataUtil.s_mapYmin = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapYmax(System.IntPtr L) {
		MELVAREX.CSDataUtil.s_mapYmax = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_findPathTickLv(System.IntPtr L) {
		// GetNetObject is asked for the exact list type, and the result is cast to that list type
		// before it is stored.
		MELVAREX.CSDataUtil.s_findPathTickLv = (System.Collections.Generic.List<MELVAREX.CSDataUtil.STPathFindTickLV>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<MELVAREX.CSDataUtil.STPathFindTickLV>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapCenter(System.IntPtr L) {
		// s_mapCenter and s_mapSize are both set by reading a CSPoint2D from slot 3 and casting
		// it.
		MELVAREX.CSDataUtil.s_mapCenter = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_s_mapSize(System.IntPtr L) {
		MELVAREX.CSDataUtil.s_mapSize = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddPathFindTick(System.IntPtr L) {
		// The call requires exactly three arguments. A static call has no self, so the arguments
		// start at stack slot 1.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The first argument is truncated to int, while the other two keep their fractional part.
		// For example, AddPathFindTick(2.8, 0.5, 1.25) forwards (2, 0.5, 1.25).
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		MELVAREX.CSDataUtil.AddPathFindTick(arg0, arg1, arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetBasePos(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		// All three arguments are truncated to int. For example, SetBasePos(1, 10.7, 20) forwards
		// (1, 10, 20).
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		MELVAREX.CSDataUtil.SetBasePos(arg0, arg1, arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddRetreatRandomPos(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		// This follows the same pattern as AddPathFindTick: an int first argument followed by two
		// doubles that keep their fractions.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		MELVAREX.CSDataUtil.AddRetreatRandomPos(arg0, arg1, arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetMapCenter(System.IntPtr L) {
		// This call requires four arguments, and unlike the other forwarding calls, all four are
		// passed on as doubles with no truncation.
		LuaScriptMgr.CheckArgsCount(L, 4);
		double arg0 = LuaScriptMgr.GetNumber(L, 1);
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		MELVAREX.CSDataUtil.SetMapCenter(arg0, arg1, arg2, arg3);
		return 0;
	}

}
