/*
 * Exposes the static methods of LuaObjectUtil to Lua as one library table, with no fields and no
 * constructor. Every wrapper follows the same steps: check the argument count, read each slot with
 * the getter that matches the C# parameter type, call the static method, push any results, and
 * return how many were pushed. No wrapper takes a self argument. Numbers arrive from Lua as
 * doubles and are cast to int, float or double for each parameter. Two getters return several
 * values by pushing out parameters one after another.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for LuaObjectUtil: its methods.
/// </summary>
public class LuaObjectUtilWrap
{
	/// <summary>
	/// GetClassType pushes this cached Type.
	/// </summary>
	private static Type classType = typeof(LuaObjectUtil);

	/// <summary>
	/// Run once per Lua state before scripts call LuaObjectUtil. Adding a method to LuaObjectUtil
	/// does nothing for Lua until it is listed here with a wrapper.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The Lua names match the C# method names exactly, including their spelling. "New" only
		// raises an error. Unlike the event handler bindings, this table has no "__eq".
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GObjInitAsUnit", GObjInitAsUnit),
			new LuaMethod("GObjInitAsBullet", GObjInitAsBullet),
			new LuaMethod("GObjInitAsEfx", GObjInitAsEfx),
			new LuaMethod("GObjGetPosition", GObjGetPosition),
			new LuaMethod("GObjSetPosition", GObjSetPosition),
			new LuaMethod("GObjSetPositionAddTerrainHeight", GObjSetPositionAddTerrainHeight),
			new LuaMethod("GObjOffsetGlobalPosition", GObjOffsetGlobalPosition),
			new LuaMethod("GObjGetRotation", GObjGetRotation),
			new LuaMethod("GObjGetEulerAngles", GObjGetEulerAngles),
			new LuaMethod("GObjSetRotation", GObjSetRotation),
			new LuaMethod("GObjSetRotationRaw", GObjSetRotationRaw),
			new LuaMethod("GObjSetEulerAngles", GObjSetEulerAngles),
			new LuaMethod("GObjSetScale", GObjSetScale),
			new LuaMethod("GObjSetParent", GObjSetParent),
			new LuaMethod("PrefabReset", PrefabReset),
			new LuaMethod("GObjEfxPlay", GObjEfxPlay),
			new LuaMethod("GobjEfxSetSnipeBulletController", GobjEfxSetSnipeBulletController),
			new LuaMethod("GObjEfxPosFixSetTarget", GObjEfxPosFixSetTarget),
			new LuaMethod("GObjSetSimpleLineCtrl", GObjSetSimpleLineCtrl),
			new LuaMethod("GObjSetSimpleLineCtrlEnable", GObjSetSimpleLineCtrlEnable),
			new LuaMethod("AnimationPlay", AnimationPlay),
			new LuaMethod("AnimationStop", AnimationStop),
			new LuaMethod("AnimationPause", AnimationPause),
			new LuaMethod("AnimationResume", AnimationResume),
			new LuaMethod("AnimationGetLength", AnimationGetLength),
			new LuaMethod("AnimationIsLoop", AnimationIsLoop),
			new LuaMethod("AnimationSetLoop", AnimationSetLoop),
			new LuaMethod("AnimationHasAnim", AnimationHasAnim),
			new LuaMethod("AnimPrioCtrlPlayAnim", AnimPrioCtrlPlayAnim),
			new LuaMethod("AnimPrioCtrlStopAnim", AnimPrioCtrlStopAnim),
			new LuaMethod("AnimPrioCtrlUpdateAnim", AnimPrioCtrlUpdateAnim),
			new LuaMethod("AnimStateCtrlTrigger", AnimStateCtrlTrigger),
			new LuaMethod("AnimStateCtrlBind", AnimStateCtrlBind),
			new LuaMethod("AnimStateCommTrigger", AnimStateCommTrigger),
			new LuaMethod("AnimStateSetParamInt", AnimStateSetParamInt),
			new LuaMethod("AnimStateSetParamFloat", AnimStateSetParamFloat),
			new LuaMethod("AnimStateSetParamBool", AnimStateSetParamBool),
			new LuaMethod("AnimStateCtrlOnSimpleState", AnimStateCtrlOnSimpleState),
			new LuaMethod("AnimStateCtrlTriggerASTAttack", AnimStateCtrlTriggerASTAttack),
			new LuaMethod("SetAnimationSpeed", SetAnimationSpeed),
			new LuaMethod("RandomOffsetPlayAnimation", RandomOffsetPlayAnimation),
			new LuaMethod("SetColorForGameObject", SetColorForGameObject),
			new LuaMethod("InvisiblityRendererInit", InvisiblityRendererInit),
			new LuaMethod("SetRotate2DSmooth", SetRotate2DSmooth),
			new LuaMethod("SetHeroSkillCastable", SetHeroSkillCastable),
			new LuaMethod("SetEffectStart", SetEffectStart),
			new LuaMethod("SetUnitStandbyEffect", SetUnitStandbyEffect),
			new LuaMethod("ReleaseSimpSkillMgr", ReleaseSimpSkillMgr),
			new LuaMethod("StartSimpSkill", StartSimpSkill),
			new LuaMethod("BreakSimpSkill", BreakSimpSkill),
			new LuaMethod("ClearEfx", ClearEfx),
			new LuaMethod("StartDeathDisplay", StartDeathDisplay),
			new LuaMethod("SetAsFowRederer", SetAsFowRederer),
			new LuaMethod("SetAsFowRevealer", SetAsFowRevealer),
			new LuaMethod("SetScaleInfo", SetScaleInfo),
			new LuaMethod("SetScaleOfID", SetScaleOfID),
			new LuaMethod("SetColorOfID", SetColorOfID),
			new LuaMethod("SetUnitVisible", SetUnitVisible),
			new LuaMethod("SimpleSetAnimatorTrigger", SimpleSetAnimatorTrigger),
			new LuaMethod("SetObjTransparent", SetObjTransparent),
			new LuaMethod("TransformReset", TransformReset),
			new LuaMethod("IsMouseClickAtColliderObj", IsMouseClickAtColliderObj),
			new LuaMethod("SetBeHitRimEffectOfID", SetBeHitRimEffectOfID),
			new LuaMethod("GetEnableAllUnitSelect", GetEnableAllUnitSelect),
			new LuaMethod("EnableAllUnitSelect", EnableAllUnitSelect),
			new LuaMethod("RegisterFFI", RegisterFFI),
			new LuaMethod("New", _CreateLuaObjectUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The table is empty, so Lua sees only methods on LuaObjectUtil.
		LuaField[] fields = new LuaField[]
		{
		};

		// typeof(object) is passed as the base type, unlike the handler bindings, which pass
		// WELLANOMonoBehaviour.
		LuaScriptMgr.RegisterLib(L, "LuaObjectUtil", typeof(LuaObjectUtil), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaObjectUtil(IntPtr L)
	{
		// luaL_error raises, so LuaObjectUtil.New always fails and the return is never reached.
		// Lua calls the static functions on the library table directly.
		LuaDLL.luaL_error(L, "LuaObjectUtil class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type as one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// MonoPInvokeCallback lets native Lua call these static wrappers under ahead-of-time
	/// compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjInitAsUnit(IntPtr L)
	{
		// Exactly four arguments, each cast from a Lua number to int. The cast truncates toward
		// zero, so 2.9 becomes 2 and -2.9 becomes -2, and under C#'s default unchecked conversion
		// a value outside int range gives an unspecified result.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjInitAsUnit(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjInitAsBullet(IntPtr L)
	{
		// One numeric argument, truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.GObjInitAsBullet(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjInitAsEfx(IntPtr L)
	{
		// One numeric argument, truncated to int, with no result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.GObjInitAsEfx(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetPosition(IntPtr L)
	{
		// The count is checked against four even though only slot 1 is read, so Lua must still
		// pass three extra values. The results come back through the out floats and are not taken
		// from those slots.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1;
		float arg2;
		float arg3;
		LuaObjectUtil.GObjGetPosition(arg0, out arg1, out arg2, out arg3);
		// The three out values are pushed in order and the method returns 3, so Lua receives them
		// as separate results, as in local x, y, z = LuaObjectUtil.GObjGetPosition(n, 0, 0, 0).
		LuaScriptMgr.Push(L, arg1);
		LuaScriptMgr.Push(L, arg2);
		LuaScriptMgr.Push(L, arg3);
		return 3;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// These casts narrow the Lua double to float, so digits beyond float precision are lost.
		// For example, 0.1 is stored as about 0.100000001.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjSetPosition(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetPositionAddTerrainHeight(IntPtr L)
	{
		// Same layout as GObjSetPosition: one int followed by three floats.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjSetPositionAddTerrainHeight(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjOffsetGlobalPosition(IntPtr L)
	{
		// Same layout again: one int and three floats, with no result.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjOffsetGlobalPosition(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetRotation(IntPtr L)
	{
		// A single int in, and one Quaternion pushed back as one result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Quaternion o = LuaObjectUtil.GObjGetRotation(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjGetEulerAngles(IntPtr L)
	{
		// Same shape as GObjGetPosition. Four arguments are required, only slot 1 is read, and
		// three floats are returned.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1;
		float arg2;
		float arg3;
		LuaObjectUtil.GObjGetEulerAngles(arg0, out arg1, out arg2, out arg3);
		LuaScriptMgr.Push(L, arg1);
		LuaScriptMgr.Push(L, arg2);
		LuaScriptMgr.Push(L, arg3);
		return 3;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetRotation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Slot 2 is read as a quaternion value through GetQuaternion. GObjSetRotationRaw below
		// takes four plain numbers instead.
		UnityEngine.Quaternion arg1 = LuaScriptMgr.GetQuaternion(L, 2);
		LuaObjectUtil.GObjSetRotation(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetRotationRaw(IntPtr L)
	{
		// Five arguments: one int and four floats.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaObjectUtil.GObjSetRotationRaw(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetEulerAngles(IntPtr L)
	{
		// One int and three floats, with no result.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjSetEulerAngles(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetScale(IntPtr L)
	{
		// One int and three floats, with no result.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjSetScale(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetParent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Slot 2 is fetched as a UnityEngine.GameObject through GetUnityObject. Slot 1 remains a
		// truncated int.
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		LuaObjectUtil.GObjSetParent(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PrefabReset(IntPtr L)
	{
		// One int, with no result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.PrefabReset(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjEfxPlay(IntPtr L)
	{
		// Eleven arguments in this order: int, string, int, int, four doubles, int, int, boolean.
		// The int that GObjEfxPlay returns is pushed as the single result.
		LuaScriptMgr.CheckArgsCount(L, 11);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		// The (double) casts keep these four values at full Lua precision, unlike the float
		// parameters elsewhere.
		double arg4 = (double)LuaScriptMgr.GetNumber(L, 5);
		double arg5 = (double)LuaScriptMgr.GetNumber(L, 6);
		double arg6 = (double)LuaScriptMgr.GetNumber(L, 7);
		double arg7 = (double)LuaScriptMgr.GetNumber(L, 8);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 9);
		int arg9 = (int)LuaScriptMgr.GetNumber(L, 10);
		// Slot 11 is read with GetBoolean.
		bool arg10 = LuaScriptMgr.GetBoolean(L, 11);
		int o = LuaObjectUtil.GObjEfxPlay(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GobjEfxSetSnipeBulletController(IntPtr L)
	{
		// Six arguments: two ints, then four doubles kept at full precision. There is no result.
		LuaScriptMgr.CheckArgsCount(L, 6);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg2 = (double)LuaScriptMgr.GetNumber(L, 3);
		double arg3 = (double)LuaScriptMgr.GetNumber(L, 4);
		double arg4 = (double)LuaScriptMgr.GetNumber(L, 5);
		double arg5 = (double)LuaScriptMgr.GetNumber(L, 6);
		LuaObjectUtil.GobjEfxSetSnipeBulletController(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjEfxPosFixSetTarget(IntPtr L)
	{
		// Two ints, with no result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.GObjEfxPosFixSetTarget(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetSimpleLineCtrl(IntPtr L)
	{
		// Nine arguments: two ints, then seven doubles. There is no result.
		LuaScriptMgr.CheckArgsCount(L, 9);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg2 = (double)LuaScriptMgr.GetNumber(L, 3);
		double arg3 = (double)LuaScriptMgr.GetNumber(L, 4);
		double arg4 = (double)LuaScriptMgr.GetNumber(L, 5);
		double arg5 = (double)LuaScriptMgr.GetNumber(L, 6);
		double arg6 = (double)LuaScriptMgr.GetNumber(L, 7);
		double arg7 = (double)LuaScriptMgr.GetNumber(L, 8);
		double arg8 = (double)LuaScriptMgr.GetNumber(L, 9);
		LuaObjectUtil.GObjSetSimpleLineCtrl(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GObjSetSimpleLineCtrlEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// One int and a boolean from slot 2.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaObjectUtil.GObjSetSimpleLineCtrlEnable(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationPlay(IntPtr L)
	{
		// Five arguments: an int, a string from slot 2, and three floats.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaObjectUtil.AnimationPlay(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationStop(IntPtr L)
	{
		// An int and a string, with no result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.AnimationStop(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationPause(IntPtr L)
	{
		// One int, with no result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.AnimationPause(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationResume(IntPtr L)
	{
		// One int, with no result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.AnimationResume(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationGetLength(IntPtr L)
	{
		// An int and a string. The float that comes back is pushed as one result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float o = LuaObjectUtil.AnimationGetLength(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationIsLoop(IntPtr L)
	{
		// An int and a string. The bool that comes back is pushed as one result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = LuaObjectUtil.AnimationIsLoop(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationSetLoop(IntPtr L)
	{
		// An int, a string and a boolean, with no result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaObjectUtil.AnimationSetLoop(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationHasAnim(IntPtr L)
	{
		// An int and a string. The bool that comes back is pushed as one result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = LuaObjectUtil.AnimationHasAnim(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimPrioCtrlPlayAnim(IntPtr L)
	{
		// Four arguments: int, string, int, and a double kept at full precision.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		double arg3 = (double)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.AnimPrioCtrlPlayAnim(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimPrioCtrlStopAnim(IntPtr L)
	{
		// An int and a string, with no result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.AnimPrioCtrlStopAnim(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimPrioCtrlUpdateAnim(IntPtr L)
	{
		// An int, a string and a double.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		double arg2 = (double)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.AnimPrioCtrlUpdateAnim(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimStateCtrlTrigger(IntPtr L)
	{
		// Two ints and a float, with no result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.AnimStateCtrlTrigger(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimStateCtrlBind(IntPtr L)
	{
		// Four arguments: int, int, a string in slot 3, int.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.AnimStateCtrlBind(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimStateCommTrigger(IntPtr L)
	{
		// An int and a string, with no result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.AnimStateCommTrigger(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimStateSetParamInt(IntPtr L)
	{
		// An int, a string and a third value truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.AnimStateSetParamInt(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimStateSetParamFloat(IntPtr L)
	{
		// An int, a string and a float.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.AnimStateSetParamFloat(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimStateSetParamBool(IntPtr L)
	{
		// An int, a string and a boolean.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaObjectUtil.AnimStateSetParamBool(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimStateCtrlOnSimpleState(IntPtr L)
	{
		// Three ints, with no result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.AnimStateCtrlOnSimpleState(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimStateCtrlTriggerASTAttack(IntPtr L)
	{
		// An int and a string, with no result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.AnimStateCtrlTriggerASTAttack(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAnimationSpeed(IntPtr L)
	{
		// An int, a string and a float. The bool that SetAnimationSpeed returns is pushed as the
		// single result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool o = LuaObjectUtil.SetAnimationSpeed(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RandomOffsetPlayAnimation(IntPtr L)
	{
		// An int and a string, with no result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.RandomOffsetPlayAnimation(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetColorForGameObject(IntPtr L)
	{
		// Slot 2 is read as a Color through GetColor, and it sits between two ints.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.SetColorForGameObject(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InvisiblityRendererInit(IntPtr L)
	{
		// One int, with no result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.InvisiblityRendererInit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRotate2DSmooth(IntPtr L)
	{
		// An int and a float, with no result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.SetRotate2DSmooth(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetHeroSkillCastable(IntPtr L)
	{
		// Two ints, with no result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.SetHeroSkillCastable(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEffectStart(IntPtr L)
	{
		// Ten arguments, with strings in slots 2 and 6 and a Vector3 in slot 4 read through
		// GetVector3. The other slots hold ints and floats, in the order the C# parameters take
		// them.
		LuaScriptMgr.CheckArgsCount(L, 10);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		string arg5 = LuaScriptMgr.GetLuaString(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 8);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 9);
		int arg9 = (int)LuaScriptMgr.GetNumber(L, 10);
		LuaObjectUtil.SetEffectStart(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUnitStandbyEffect(IntPtr L)
	{
		// An int, two strings, then an int.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.SetUnitStandbyEffect(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseSimpSkillMgr(IntPtr L)
	{
		// The count is checked against zero, so Lua calls this with no arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaObjectUtil.ReleaseSimpSkillMgr();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartSimpSkill(IntPtr L)
	{
		// Seven arguments: five ints, then two floats.
		LuaScriptMgr.CheckArgsCount(L, 7);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		LuaObjectUtil.StartSimpSkill(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BreakSimpSkill(IntPtr L)
	{
		// Two ints, with no result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.BreakSimpSkill(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearEfx(IntPtr L)
	{
		// One int, with no result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.ClearEfx(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartDeathDisplay(IntPtr L)
	{
		// Nine arguments, all truncated to int except slot 7, which is a float.
		LuaScriptMgr.CheckArgsCount(L, 9);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 8);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 9);
		LuaObjectUtil.StartDeathDisplay(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAsFowRederer(IntPtr L)
	{
		// One int, with no result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.SetAsFowRederer(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAsFowRevealer(IntPtr L)
	{
		// An int and two doubles kept at full precision.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		double arg2 = (double)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.SetAsFowRevealer(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetScaleInfo(IntPtr L)
	{
		// Two ints and two floats.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.SetScaleInfo(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetScaleOfID(IntPtr L)
	{
		// Two ints and a float.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.SetScaleOfID(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetColorOfID(IntPtr L)
	{
		// Two ints, a Color from slot 3 read through GetColor, and a float.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Color arg2 = LuaScriptMgr.GetColor(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.SetColorOfID(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUnitVisible(IntPtr L)
	{
		// An int and a boolean.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaObjectUtil.SetUnitVisible(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SimpleSetAnimatorTrigger(IntPtr L)
	{
		// Here slot 1 is a GameObject fetched with GetUnityObject and not an int, followed by a
		// string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.SimpleSetAnimatorTrigger(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetObjTransparent(IntPtr L)
	{
		// A GameObject in slot 1 and a float.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.SetObjTransparent(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TransformReset(IntPtr L)
	{
		// Slot 1 is fetched as a UnityEngine.Transform, not as a GameObject.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		LuaObjectUtil.TransformReset(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsMouseClickAtColliderObj(IntPtr L)
	{
		// A GameObject in, and one bool pushed back as the result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		bool o = LuaObjectUtil.IsMouseClickAtColliderObj(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBeHitRimEffectOfID(IntPtr L)
	{
		// Three ints and a float, with no result.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.SetBeHitRimEffectOfID(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEnableAllUnitSelect(IntPtr L)
	{
		// No arguments. The returned bool is pushed as one result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaObjectUtil.GetEnableAllUnitSelect();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnableAllUnitSelect(IntPtr L)
	{
		// No arguments and no result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaObjectUtil.EnableAllUnitSelect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegisterFFI(IntPtr L)
	{
		// No arguments and no result. It only forwards the call to LuaObjectUtil.RegisterFFI.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaObjectUtil.RegisterFFI();
		return 0;
	}
}
