/*
 * Exposes the static LuaUnitUtil to Lua under the name "LuaUnitUtil": Register pairs each
 * Lua-visible name with a static callback and passes them, with an empty field list, to
 * LuaScriptMgr.RegisterLib. Every forwarding callback reads its arguments from the Lua stack by
 * 1-based position, narrows Lua numbers with C# casts, calls the LuaUnitUtil method of the same
 * name with the arguments in stack order, and returns the count of values it pushed. All of them
 * but OnUpdateNpcInfo first pass a fixed count to CheckArgsCount; OnUpdateNpcInfo instead chooses
 * between two overloads by how many arguments arrived. OnIsUnitVisible is the only forwarding
 * callback that pushes a result.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for LuaUnitUtil: its methods.
/// </summary>
public class LuaUnitUtilWrap
{
	/// <summary>
	/// Cached Type of LuaUnitUtil, pushed to Lua by GetClassType so scripts can obtain the C# type
	/// object.
	/// </summary>
	private static Type classType = typeof(LuaUnitUtil);

	/// <summary>
	/// Builds the Lua table for LuaUnitUtil; the string in each entry is the name scripts call, so
	/// renaming a string here changes the Lua-facing name even though the C# callback stays the
	/// same.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry binds a Lua name to the callback with the same name, except "New", which is
		// bound to a callback that only raises an error because LuaUnitUtil is used through its
		// static methods.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnAnimatorStateStart", OnAnimatorStateStart),
			new LuaMethod("OnAnimatorStateStop", OnAnimatorStateStop),
			new LuaMethod("OnAnimatorRefreshPlaySpeed", OnAnimatorRefreshPlaySpeed),
			new LuaMethod("OnTurretTurn", OnTurretTurn),
			new LuaMethod("OnBorn", OnBorn),
			new LuaMethod("OnProjectile", OnProjectile),
			new LuaMethod("HealBarGGGPrepareInit", HealBarGGGPrepareInit),
			new LuaMethod("HealBarGGGDestoryAll", HealBarGGGDestoryAll),
			new LuaMethod("OnHealthBarAttack", OnHealthBarAttack),
			new LuaMethod("OnBecameOldSoldier", OnBecameOldSoldier),
			new LuaMethod("OnDead", OnDead),
			new LuaMethod("OnLookAt", OnLookAt),
			new LuaMethod("SetBornDelay", SetBornDelay),
			new LuaMethod("OnPlanarShadowOn", OnPlanarShadowOn),
			new LuaMethod("OnPlanarShadowOff", OnPlanarShadowOff),
			new LuaMethod("OnFakeShadowOn", OnFakeShadowOn),
			new LuaMethod("OnFakeShadowOff", OnFakeShadowOff),
			new LuaMethod("OnBodyEffectStart", OnBodyEffectStart),
			new LuaMethod("OnBodyEffectStop", OnBodyEffectStop),
			new LuaMethod("OnChangeOpaque", OnChangeOpaque),
			new LuaMethod("OnChangeFlicker", OnChangeFlicker),
			new LuaMethod("OnUnitSetSkillTarget", OnUnitSetSkillTarget),
			new LuaMethod("OnUnitSetFlyHeight", OnUnitSetFlyHeight),
			new LuaMethod("OnUnitSetSkillSlowTurnTarget", OnUnitSetSkillSlowTurnTarget),
			new LuaMethod("OnMinTurn", OnMinTurn),
			new LuaMethod("OnAnimatorPause", OnAnimatorPause),
			new LuaMethod("OnAnimatorResume", OnAnimatorResume),
			new LuaMethod("OnSiegeMode", OnSiegeMode),
			new LuaMethod("OnRagdollOn", OnRagdollOn),
			new LuaMethod("OnRagdollOff", OnRagdollOff),
			new LuaMethod("OnAnimatorCommonTrigger", OnAnimatorCommonTrigger),
			new LuaMethod("OnTurretEaseTurn", OnTurretEaseTurn),
			new LuaMethod("OnSimpleStateOp", OnSimpleStateOp),
			new LuaMethod("OnInvisibilityChange", OnInvisibilityChange),
			new LuaMethod("OnChangeInvisibleMat", OnChangeInvisibleMat),
			new LuaMethod("OnCreateHealthBar", OnCreateHealthBar),
			new LuaMethod("OnHealthBarChangeShowType", OnHealthBarChangeShowType),
			new LuaMethod("SetHpBarLayer", SetHpBarLayer),
			new LuaMethod("OnAddFlyFontInfo", OnAddFlyFontInfo),
			new LuaMethod("OnAddHealthBGSprite", OnAddHealthBGSprite),
			new LuaMethod("OnAddUnitHealthBar", OnAddUnitHealthBar),
			new LuaMethod("OnAddUnitShieldBar", OnAddUnitShieldBar),
			new LuaMethod("PreloadHealthBar", PreloadHealthBar),
			new LuaMethod("OnCreateFlyFont", OnCreateFlyFont),
			new LuaMethod("OnCreateNpcInfo", OnCreateNpcInfo),
			new LuaMethod("OnUpdateNpcInfo", OnUpdateNpcInfo),
			new LuaMethod("OnIsOldSoldier", OnIsOldSoldier),
			new LuaMethod("OnAttackTarget", OnAttackTarget),
			new LuaMethod("OnSpawnDroneToNumber", OnSpawnDroneToNumber),
			new LuaMethod("OnAttackMultiTarget", OnAttackMultiTarget),
			new LuaMethod("OnAddEfxToAnchor", OnAddEfxToAnchor),
			new LuaMethod("OnAppearHealthBar", OnAppearHealthBar),
			new LuaMethod("OnBuffAdd", OnBuffAdd),
			new LuaMethod("OnBuffRemove", OnBuffRemove),
			new LuaMethod("OnTeamIdxChange", OnTeamIdxChange),
			new LuaMethod("OnSetAnimatorLayerWeight", OnSetAnimatorLayerWeight),
			new LuaMethod("OnExplosion", OnExplosion),
			new LuaMethod("OnClearAllAnchorEffectBeforeRecycle", OnClearAllAnchorEffectBeforeRecycle),
			new LuaMethod("OnIsUnitVisible", OnIsUnitVisible),
			new LuaMethod("SetBGCUMover", SetBGCUMover),
			new LuaMethod("SetFixedTimeTargetMoverInfo", SetFixedTimeTargetMoverInfo),
			new LuaMethod("RefreshUnitEffectLevel", RefreshUnitEffectLevel),
			new LuaMethod("New", _CreateLuaUnitUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Left empty: this binding exposes no fields or properties of LuaUnitUtil to Lua.
		LuaField[] fields = new LuaField[]
		{
		};

		// Registers the method and field lists under the name "LuaUnitUtil", with object given as
		// the base type.
		LuaScriptMgr.RegisterLib(L, "LuaUnitUtil", typeof(LuaUnitUtil), methods, fields, typeof(object));
	}

	/// <summary>
	/// luaL_error raises a Lua error with this message, so LuaUnitUtil.New fails when called from a
	/// script; the return 0 only completes the callback signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaUnitUtil(IntPtr L)
	{
		LuaDLL.luaL_error(L, "LuaUnitUtil class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached Type and returns 1, the number of values handed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// MonoPInvokeCallback marks each static method as a callback the native Lua runtime can
	/// invoke, which ahead-of-time compiled builds need; the int result is the count of values
	/// pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnimatorStateStart(IntPtr L)
	{
		// The count given to CheckArgsCount is the exact number of stack slots the callback then
		// reads, here three.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The (int) cast drops any fraction toward zero, so a Lua value of 2.9 arrives as 2 and
		// -1.5 as -1; the same holds for every int slot in this file.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Nothing is pushed after the call, so the callback returns 0 and Lua receives no values.
		LuaUnitUtil.OnAnimatorStateStart(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnimatorStateStop(IntPtr L)
	{
		// Same three-int layout as OnAnimatorStateStart, so both can be called from Lua with the
		// same argument list.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.OnAnimatorStateStop(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnimatorRefreshPlaySpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// The (float) cast narrows the Lua number to single precision before it reaches
		// OnAnimatorRefreshPlaySpeed.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnAnimatorRefreshPlaySpeed(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnTurretTurn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Slot 1 is an int and slot 2 is read with GetVector3; OnBorn and OnLookAt use this same
		// int-then-Vector3 layout.
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		LuaUnitUtil.OnTurretTurn(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBorn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		LuaUnitUtil.OnBorn(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnProjectile(IntPtr L)
	{
		// Eight slots in this order: an int, two GameObjects at slots 2 and 3, a Vector3, a
		// string, then three floats; dropping or reordering an argument on the Lua side shifts
		// every later slot onto a reader of the wrong type.
		LuaScriptMgr.CheckArgsCount(L, 8);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// GetUnityObject is told the expected type, and the explicit cast to GameObject throws
		// InvalidCastException if a non-null object of another type comes back.
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 4);
		string arg4 = LuaScriptMgr.GetLuaString(L, 5);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 8);
		LuaUnitUtil.OnProjectile(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HealBarGGGPrepareInit(IntPtr L)
	{
		// Two ints read from slots 1 and 2 and forwarded unchanged; nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.HealBarGGGPrepareInit(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HealBarGGGDestoryAll(IntPtr L)
	{
		// The count passed here is zero, so HealBarGGGDestoryAll is called with no arguments read
		// from the stack.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUnitUtil.HealBarGGGDestoryAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnHealthBarAttack(IntPtr L)
	{
		// Slots 2 and 3 are floats and slot 4 is read with GetBoolean, so the fourth Lua argument
		// takes the bool path rather than the numeric one.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
		LuaUnitUtil.OnHealthBarAttack(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBecameOldSoldier(IntPtr L)
	{
		// One int from slot 1; OnDead, the shadow on/off pairs, the animator pause/resume pair and
		// the ragdoll pair below share this single-int layout.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnBecameOldSoldier(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDead(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnDead(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnLookAt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		LuaUnitUtil.OnLookAt(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBornDelay(IntPtr L)
	{
		// Slot 2 is narrowed to float before SetBornDelay receives it.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.SetBornDelay(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPlanarShadowOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnPlanarShadowOn(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPlanarShadowOff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnPlanarShadowOff(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnFakeShadowOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnFakeShadowOn(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnFakeShadowOff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnFakeShadowOff(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBodyEffectStart(IntPtr L)
	{
		// Ten slots, the most of any fixed-count callback here: int, int, float, string, float,
		// bool, float, string, string, then a CSCUnitEffectCDesc at slot 10.
		LuaScriptMgr.CheckArgsCount(L, 10);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		// The strings sit at slots 4, 8 and 9 and are read with GetLuaString; the lone bool is at
		// slot 6.
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		bool arg5 = LuaScriptMgr.GetBoolean(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		string arg7 = LuaScriptMgr.GetLuaString(L, 8);
		string arg8 = LuaScriptMgr.GetLuaString(L, 9);
		// GetNetObject fetches slot 10 for the requested type, and the explicit cast throws
		// InvalidCastException if a non-null object of another type is returned.
		CSCUnitEffectCDesc arg9 = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObject(L, 10, typeof(CSCUnitEffectCDesc));
		LuaUnitUtil.OnBodyEffectStart(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBodyEffectStop(IntPtr L)
	{
		// Starts with two ints as OnBodyEffectStart does, then a string at slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		LuaUnitUtil.OnBodyEffectStop(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnChangeOpaque(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Slot 2 is narrowed to float before OnChangeOpaque receives it.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnChangeOpaque(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnChangeFlicker(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Slot 2 is read with GetBoolean rather than as a number.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaUnitUtil.OnChangeFlicker(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUnitSetSkillTarget(IntPtr L)
	{
		// Two ints in slots 1 and 2, forwarded in that order.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnUnitSetSkillTarget(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUnitSetFlyHeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnUnitSetFlyHeight(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUnitSetSkillSlowTurnTarget(IntPtr L)
	{
		// Two ints then a float at slot 3, the same shape OnSiegeMode and OnSetAnimatorLayerWeight
		// use.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.OnUnitSetSkillSlowTurnTarget(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnMinTurn(IntPtr L)
	{
		// Four slots: int, Vector3, then two floats at slots 3 and 4.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaUnitUtil.OnMinTurn(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnimatorPause(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnAnimatorPause(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnimatorResume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnAnimatorResume(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSiegeMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.OnSiegeMode(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnRagdollOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnRagdollOn(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnRagdollOff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnRagdollOff(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAnimatorCommonTrigger(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Slot 2 is a string read with GetLuaString.
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaUnitUtil.OnAnimatorCommonTrigger(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnTurretEaseTurn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// The order differs from OnTurretTurn: here the float is at slot 2 and the Vector3 at slot
		// 3, so a call copied from OnTurretTurn with an extra float appended puts the vector in
		// the wrong slot.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		LuaUnitUtil.OnTurretEaseTurn(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSimpleStateOp(IntPtr L)
	{
		// Three ints, read and forwarded in stack order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.OnSimpleStateOp(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnInvisibilityChange(IntPtr L)
	{
		// OnInvisibilityChange and OnChangeInvisibleMat both take two ints and return nothing.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnInvisibilityChange(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnChangeInvisibleMat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnChangeInvisibleMat(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCreateHealthBar(IntPtr L)
	{
		// Eight slots after the leading int mix bools at 2, 3, 6 and 8 with floats at 4, 5 and 7,
		// so adjacent bool and float arguments are easy to swap from Lua.
		LuaScriptMgr.CheckArgsCount(L, 8);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		bool arg5 = LuaScriptMgr.GetBoolean(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		bool arg7 = LuaScriptMgr.GetBoolean(L, 8);
		LuaUnitUtil.OnCreateHealthBar(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnHealthBarChangeShowType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnHealthBarChangeShowType(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetHpBarLayer(IntPtr L)
	{
		// Three slots: int, string, bool.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaUnitUtil.SetHpBarLayer(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAddFlyFontInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 is fetched with GetUnityObject as a Sprite, and the explicit cast throws
		// InvalidCastException if a non-null object of another type comes back.
		UnityEngine.Sprite arg2 = (UnityEngine.Sprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Sprite));
		LuaUnitUtil.OnAddFlyFontInfo(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAddHealthBGSprite(IntPtr L)
	{
		// OnAddHealthBGSprite, OnAddUnitHealthBar and OnAddUnitShieldBar share the int, int,
		// string layout.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		LuaUnitUtil.OnAddHealthBGSprite(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAddUnitHealthBar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		LuaUnitUtil.OnAddUnitHealthBar(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAddUnitShieldBar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		LuaUnitUtil.OnAddUnitShieldBar(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PreloadHealthBar(IntPtr L)
	{
		// Three ints in stack order; nothing is returned.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.PreloadHealthBar(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCreateFlyFont(IntPtr L)
	{
		// Four ints in stack order; nothing is returned.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaUnitUtil.OnCreateFlyFont(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnCreateNpcInfo(IntPtr L)
	{
		// Nine slots: int, bool, float, int, int, float, float, bool, float.
		LuaScriptMgr.CheckArgsCount(L, 9);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		bool arg7 = LuaScriptMgr.GetBoolean(L, 8);
		float arg8 = (float)LuaScriptMgr.GetNumber(L, 9);
		LuaUnitUtil.OnCreateNpcInfo(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateNpcInfo(IntPtr L)
	{
		// No fixed count is checked here; the number of values on the Lua stack selects which
		// OnUpdateNpcInfo overload runs.
		int count = LuaDLL.lua_gettop_32(L);

		// Eight arguments select the short form: an int, four floats, ints at slots 6 and 7, and a
		// float at slot 8.
		if (count == 8)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
			float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
			int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
			int arg6 = (int)LuaScriptMgr.GetNumber(L, 7);
			float arg7 = (float)LuaScriptMgr.GetNumber(L, 8);
			LuaUnitUtil.OnUpdateNpcInfo(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		// Fourteen arguments select the long form: an int, twelve floats in slots 2 to 13, and an
		// int array at slot 14.
		if (count == 14)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
			float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
			float arg5 = (float)LuaScriptMgr.GetNumber(L, 6);
			float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
			float arg7 = (float)LuaScriptMgr.GetNumber(L, 8);
			float arg8 = (float)LuaScriptMgr.GetNumber(L, 9);
			float arg9 = (float)LuaScriptMgr.GetNumber(L, 10);
			float arg10 = (float)LuaScriptMgr.GetNumber(L, 11);
			float arg11 = (float)LuaScriptMgr.GetNumber(L, 12);
			float arg12 = (float)LuaScriptMgr.GetNumber(L, 13);
			// GetArrayNumber<int> converts the Lua value in slot 14 into an int array for the last
			// parameter.
			int[] arg13 = LuaScriptMgr.GetArrayNumber<int>(L, 14);
			LuaUnitUtil.OnUpdateNpcInfo(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13);
			return 0;
		}

		// Reached for any count other than 8 or 14, for example 9 or 0; the Lua error names the
		// method, and return 0 only completes the signature.
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaUnitUtil.OnUpdateNpcInfo");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnIsOldSoldier(IntPtr L)
	{
		// One int from slot 1; unlike OnIsUnitVisible, nothing is pushed, so the Lua call yields
		// no values.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnIsOldSoldier(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAttackTarget(IntPtr L)
	{
		// Eight slots: two ints, three floats, a string at slot 6, an int at slot 7 and a float at
		// slot 8.
		LuaScriptMgr.CheckArgsCount(L, 8);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		string arg5 = LuaScriptMgr.GetLuaString(L, 6);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 7);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 8);
		LuaUnitUtil.OnAttackTarget(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSpawnDroneToNumber(IntPtr L)
	{
		// Two ints, forwarded in stack order.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnSpawnDroneToNumber(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAttackMultiTarget(IntPtr L)
	{
		// Ends with the same string, int, float tail as OnAttackTarget, but with one int and two
		// floats in front of it, six slots in all.
		LuaScriptMgr.CheckArgsCount(L, 6);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 6);
		LuaUnitUtil.OnAttackMultiTarget(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAddEfxToAnchor(IntPtr L)
	{
		// Seven slots: three ints, a float at slot 4, an int, a bool at slot 6 and a final int.
		LuaScriptMgr.CheckArgsCount(L, 7);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		bool arg5 = LuaScriptMgr.GetBoolean(L, 6);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 7);
		LuaUnitUtil.OnAddEfxToAnchor(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnAppearHealthBar(IntPtr L)
	{
		// An int then a bool read with GetBoolean.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaUnitUtil.OnAppearHealthBar(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBuffAdd(IntPtr L)
	{
		// Eight slots: five ints, floats at slots 6 and 7, and a final int.
		LuaScriptMgr.CheckArgsCount(L, 8);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 8);
		LuaUnitUtil.OnBuffAdd(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBuffRemove(IntPtr L)
	{
		// Four ints in stack order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaUnitUtil.OnBuffRemove(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnTeamIdxChange(IntPtr L)
	{
		// Two ints, forwarded in stack order.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnTeamIdxChange(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSetAnimatorLayerWeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.OnSetAnimatorLayerWeight(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnExplosion(IntPtr L)
	{
		// Five slots: int, float, a Vector3 at slot 3, then two floats.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaUnitUtil.OnExplosion(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnClearAllAnchorEffectBeforeRecycle(IntPtr L)
	{
		// One int from slot 1, forwarded unchanged.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnClearAllAnchorEffectBeforeRecycle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnIsUnitVisible(IntPtr L)
	{
		// The only forwarding callback with a result: the bool from OnIsUnitVisible is pushed and
		// the return of 1 tells Lua one value came back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool o = LuaUnitUtil.OnIsUnitVisible(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBGCUMover(IntPtr L)
	{
		// Two ints, forwarded in stack order.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.SetBGCUMover(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFixedTimeTargetMoverInfo(IntPtr L)
	{
		// An int followed by four floats in slots 2 to 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaUnitUtil.SetFixedTimeTargetMoverInfo(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RefreshUnitEffectLevel(IntPtr L)
	{
		// Eight ints, the longest all-integer argument list in this binding; each slot is
		// truncated toward zero before the call.
		LuaScriptMgr.CheckArgsCount(L, 8);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 7);
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 8);
		LuaUnitUtil.RefreshUnitEffectLevel(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}
}
