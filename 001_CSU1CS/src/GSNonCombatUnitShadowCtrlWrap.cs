/*
 * Binds GSNonCombatUnitShadowCtrl to Lua. Register builds a method table and passes it, with no
 * fields, to LuaScriptMgr.RegisterLib under the class name, with MonoBehaviour as the base. Each
 * callback reads its arguments from the Lua stack by slot, calls the matching C# member and
 * returns the number of results it pushed. SetPlanarShadowState is static and takes only a
 * boolean, while Init and CleanData take the instance in slot 1.
 */
using LuaInterface;

public class GSNonCombatUnitShadowCtrlWrap
{
	public GSNonCombatUnitShadowCtrlWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetPlanarShadowState", (LuaInterface.LuaCSFunction)GSNonCombatUnitShadowCtrlWrap.SetPlanarShadowState),
			new LuaMethod("Init", (LuaInterface.LuaCSFunction)GSNonCombatUnitShadowCtrlWrap.Init),
			new LuaMethod("CleanData", (LuaInterface.LuaCSFunction)GSNonCombatUnitShadowCtrlWrap.CleanData),
			new LuaMethod("New", (LuaInterface.LuaCSFunction)GSNonCombatUnitShadowCtrlWrap._CreateGSNonCombatUnitShadowCtrl),
			new LuaMethod("GetClassType", (LuaInterface.LuaCSFunction)GSNonCombatUnitShadowCtrlWrap.GetClassType),
			new LuaMethod("__eq", (LuaInterface.LuaCSFunction)GSNonCombatUnitShadowCtrlWrap.Lua_Eq)
		};
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "GSNonCombatUnitShadowCtrl", typeof(GSNonCombatUnitShadowCtrl), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGSNonCombatUnitShadowCtrl(System.IntPtr L)
	{
		LuaDLL.luaL_error(L, "GSNonCombatUnitShadowCtrl class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, GSNonCombatUnitShadowCtrlWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetPlanarShadowState(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool flag = LuaScriptMgr.GetBoolean(L, 1);
		GSNonCombatUnitShadowCtrl.SetPlanarShadowState(flag);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Init(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is the component and slot 2 the impact point; the boolean Init returns is pushed
		// back as the one result.
		GSNonCombatUnitShadowCtrl gSNonCombatUnitShadowCtrl = (GSNonCombatUnitShadowCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSNonCombatUnitShadowCtrl");
		UnityEngine.Vector3 impactPoint = LuaScriptMgr.GetVector3(L, 2);
		bool o = gSNonCombatUnitShadowCtrl.Init(impactPoint);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CleanData(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSNonCombatUnitShadowCtrl gSNonCombatUnitShadowCtrl = (GSNonCombatUnitShadowCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSNonCombatUnitShadowCtrl");
		gSNonCombatUnitShadowCtrl.CleanData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		// Arguments that are not Unity objects become null through 'as', and Unity's overloaded ==
		// treats a destroyed object as equal to null, so a destroyed component compares equal to
		// nil.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj == x;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	private static System.Type classType = typeof(GSNonCombatUnitShadowCtrl);
}
