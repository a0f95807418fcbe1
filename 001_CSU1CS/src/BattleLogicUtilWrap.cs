/*
 * Exposes the static battle queries and three static fields of BattleLogicUtil to Lua scripts
 * through LuaInterface. Register must run once per Lua state before scripts can see a
 * BattleLogicUtil table; it maps each Lua-visible name to one of the private callbacks below.
 * Every callback follows the same path: it checks the argument count, reads arguments from the Lua
 * stack starting at slot 1, casts numbers to the C# parameter types, calls the matching
 * BattleLogicUtil static, pushes the results and returns how many it pushed. The field getters and
 * setters read and write the same static state that C# callers use, so a change made from Lua is
 * seen on both sides.
 */
using System;
using LuaInterface;

public class BattleLogicUtilWrap
{
	/// <summary>
	/// Cached once, so GetClassType pushes this same Type instance on every call instead of
	/// evaluating typeof each time.
	/// </summary>
	private static Type classType = typeof(BattleLogicUtil);

	/// <summary>
	/// Until this runs against a given Lua state, scripts in that state have no BattleLogicUtil
	/// table to call.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The strings are the keys scripts look up, independent of the C# method names. Renaming a
		// C# method therefore leaves the script API unchanged, and changing a string breaks
		// existing scripts. Only "New" and "GetClassType" are not forwarded to a BattleLogicUtil
		// static of the same name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CalcGridPosByWorldPos", CalcGridPosByWorldPos),
			new LuaMethod("CalcWorldPosByGridPos", CalcWorldPosByGridPos),
			new LuaMethod("GetChessBoardIdxByWoldPos", GetChessBoardIdxByWoldPos),
			new LuaMethod("GetUnitGGGMoveTargetPos", GetUnitGGGMoveTargetPos),
			new LuaMethod("GetUnitGGGMoveDuration", GetUnitGGGMoveDuration),
			new LuaMethod("GetUnitGGGPosState", GetUnitGGGPosState),
			new LuaMethod("GetUnitGGGWaveState", GetUnitGGGWaveState),
			new LuaMethod("CurIsGGGBattle", CurIsGGGBattle),
			new LuaMethod("GetUnitShieldVal", GetUnitShieldVal),
			new LuaMethod("GetUnitCurPos", GetUnitCurPos),
			new LuaMethod("GetUnitBool", GetUnitBool),
			new LuaMethod("UnitHasState", UnitHasState),
			new LuaMethod("UnitHasSimpleState", UnitHasSimpleState),
			new LuaMethod("UnitISActive", UnitISActive),
			new LuaMethod("GetUnitInt", GetUnitInt),
			new LuaMethod("GetUnitAttr", GetUnitAttr),
			new LuaMethod("GetUnitDouble", GetUnitDouble),
			new LuaMethod("GetUnitTeamIdx", GetUnitTeamIdx),
			new LuaMethod("GetBulletFlyDirAndSpeed", GetBulletFlyDirAndSpeed),
			new LuaMethod("GetBulletRemoveNextUpdate", GetBulletRemoveNextUpdate),
			new LuaMethod("GetBulletPosition", GetBulletPosition),
			new LuaMethod("GetUnitLevel", GetUnitLevel),
			new LuaMethod("UnitIsBuilding", UnitIsBuilding),
			new LuaMethod("GetUnitCurDir", GetUnitCurDir),
			new LuaMethod("GetUnitCurTargetPos", GetUnitCurTargetPos),
			new LuaMethod("GetUnitSkillMoveTargetPos", GetUnitSkillMoveTargetPos),
			new LuaMethod("MirrorZ", MirrorZ),
			new LuaMethod("GetUnitMoveMode", GetUnitMoveMode),
			new LuaMethod("GetMultTargets", GetMultTargets),
			new LuaMethod("GetEfxPoint", GetEfxPoint),
			new LuaMethod("GetEjectionUnit", GetEjectionUnit),
			new LuaMethod("New", _CreateBattleLogicUtil),
			new LuaMethod("GetClassType", GetClassType)
		};
		// Field entries behave like properties: reading one calls its get_ callback and assigning
		// calls its set_ callback. _mirrorEnable and mirrorEnable are registered separately, so
		// scripts can reach either one directly.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("myTeamIdx", get_myTeamIdx, set_myTeamIdx),
			new LuaField("_mirrorEnable", get__mirrorEnable, set__mirrorEnable),
			new LuaField("mirrorEnable", get_mirrorEnable, set_mirrorEnable)
		};
		// The final argument registers object as the base type of the exposed class.
		LuaScriptMgr.RegisterLib(L, "BattleLogicUtil", typeof(BattleLogicUtil), regs, fields, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback lets Mono's ahead-of-time compilation hand this static method to native
	/// Lua as a function pointer. Every callback in this class carries it for that reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBattleLogicUtil(IntPtr L)
	{
		// lua_gettop gives the number of arguments on the stack. Only an empty call is accepted,
		// so BattleLogicUtil.New() succeeds and New(1) raises an error.
		int num = LuaDLL.lua_gettop_32(L);
		if (num == 0)
		{
			BattleLogicUtil o = new BattleLogicUtil();
			LuaScriptMgr.PushObject(L, o);
			// A callback's int return is the count of values it pushed for Lua, so 1 means the new
			// object is the single result.
			return 1;
		}
		// luaL_error raises a Lua error in the calling script instead of handing back a value.
		LuaDLL.luaL_error(L, "invalid arguments to method: BattleLogicUtil.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleLogicUtilWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_myTeamIdx(IntPtr L)
	{
		// Each read calls this getter again, so Lua sees the current static value rather than a
		// copy taken at registration.
		LuaScriptMgr.Push(L, BattleLogicUtil.myTeamIdx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__mirrorEnable(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleLogicUtil._mirrorEnable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mirrorEnable(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleLogicUtil.mirrorEnable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_myTeamIdx(IntPtr L)
	{
		// An assignment reaches the setter with the table, the key and then the new value on the
		// stack, so the value is taken from slot 3. The cast to int truncates toward zero, so
		// assigning 2.9 stores 2.
		BattleLogicUtil.myTeamIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__mirrorEnable(IntPtr L)
	{
		// Writes straight into the static field that C# code shares, with no check on the incoming
		// value.
		BattleLogicUtil._mirrorEnable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mirrorEnable(IntPtr L)
	{
		BattleLogicUtil.mirrorEnable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Arguments are read from slot 1 upward, so scripts must use dot-call syntax. A colon call
	/// would prepend the class table, which makes the count 3 and fails CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalcGridPosByWorldPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D inWorldPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		// Lua numbers arrive as double, and the cast truncates them: a board index of 1.7 becomes
		// 1.
		int inChessBoardIdx = (int)LuaScriptMgr.GetNumber(L, 2);
		CSPoint2D o = BattleLogicUtil.CalcGridPosByWorldPos(inWorldPos, inChessBoardIdx);
		// Every CSPoint2D result in this class is pushed with PushValue. Object results use
		// PushObject.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalcWorldPosByGridPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSPoint2D inGridPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		int inChessBoardIdx = (int)LuaScriptMgr.GetNumber(L, 2);
		CSPoint2D o = BattleLogicUtil.CalcWorldPosByGridPos(inGridPos, inChessBoardIdx);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// The Lua name matches the C# method name letter for letter, so scripts must use this exact
	/// spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChessBoardIdxByWoldPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSPoint2D inWorldPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		int chessBoardIdxByWoldPos = BattleLogicUtil.GetChessBoardIdxByWoldPos(inWorldPos);
		LuaScriptMgr.Push(L, chessBoardIdxByWoldPos);
		return 1;
	}

	/// <summary>
	/// This and the next three GGG wrappers each take only a unit id and return a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitGGGMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		CSPoint2D unitGGGMoveTargetPos = BattleLogicUtil.GetUnitGGGMoveTargetPos(inUnitId);
		LuaScriptMgr.PushValue(L, unitGGGMoveTargetPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitGGGMoveDuration(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		double unitGGGMoveDuration = BattleLogicUtil.GetUnitGGGMoveDuration(inUnitId);
		LuaScriptMgr.Push(L, unitGGGMoveDuration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitGGGPosState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int unitGGGPosState = BattleLogicUtil.GetUnitGGGPosState(inUnitId);
		LuaScriptMgr.Push(L, unitGGGPosState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitGGGWaveState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int unitGGGWaveState = BattleLogicUtil.GetUnitGGGWaveState(inUnitId);
		LuaScriptMgr.Push(L, unitGGGWaveState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CurIsGGGBattle(IntPtr L)
	{
		// Zero arguments are required here, so any argument a script passes makes the call fail.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool b = BattleLogicUtil.CurIsGGGBattle();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitShieldVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		double unitShieldVal = BattleLogicUtil.GetUnitShieldVal(inUnitId);
		LuaScriptMgr.Push(L, unitShieldVal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitCurPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		CSPoint2D o = BattleLogicUtil.GetUnitCurPos(inUnitId);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// GetUnitBool, GetUnitInt, GetUnitAttr and GetUnitDouble share one shape: a unit id followed
	/// by an integer selector i that is passed through unchanged. They differ only in the result
	/// type pushed, which is bool, int, double and double respectively.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int i = (int)LuaScriptMgr.GetNumber(L, 2);
		bool unitBool = BattleLogicUtil.GetUnitBool(inUnitId, i);
		LuaScriptMgr.Push(L, unitBool);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitHasState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int inMagicId = (int)LuaScriptMgr.GetNumber(L, 2);
		bool b = BattleLogicUtil.UnitHasState(inUnitId, inMagicId);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitHasSimpleState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int inMagicId = (int)LuaScriptMgr.GetNumber(L, 2);
		bool b = BattleLogicUtil.UnitHasSimpleState(inUnitId, inMagicId);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitISActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		bool b = BattleLogicUtil.UnitISActive(inUnitId);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int i = (int)LuaScriptMgr.GetNumber(L, 2);
		int unitInt = BattleLogicUtil.GetUnitInt(inUnitId, i);
		LuaScriptMgr.Push(L, unitInt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int i = (int)LuaScriptMgr.GetNumber(L, 2);
		double unitAttr = BattleLogicUtil.GetUnitAttr(inUnitId, i);
		LuaScriptMgr.Push(L, unitAttr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int i = (int)LuaScriptMgr.GetNumber(L, 2);
		double unitDouble = BattleLogicUtil.GetUnitDouble(inUnitId, i);
		LuaScriptMgr.Push(L, unitDouble);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitTeamIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int unitTeamIdx = BattleLogicUtil.GetUnitTeamIdx(inUnitId);
		LuaScriptMgr.Push(L, unitTeamIdx);
		return 1;
	}

	/// <summary>
	/// Four values come back to Lua in this order: the bool result, the position, then the two
	/// float outputs. A script therefore reads them as local ok, pos, a, b =
	/// BattleLogicUtil.GetBulletFlyDirAndSpeed(...).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBulletFlyDirAndSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		int inBattleId = (int)LuaScriptMgr.GetNumber(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 is read into an int and passed on positionally as the third argument.
		int num = (int)LuaScriptMgr.GetNumber(L, 3);
		CSPoint2D inCurPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 4, typeof(CSPoint2D));
		float num2;
		float num3;
		bool bulletFlyDirAndSpeed = BattleLogicUtil.GetBulletFlyDirAndSpeed(inBattleId, inUnitId, num, ref inCurPos, out num2, out num3);
		LuaScriptMgr.Push(L, bulletFlyDirAndSpeed);
		// inCurPos is passed by ref, so the position pushed here is its value after the call
		// returns, not the value the script supplied.
		LuaScriptMgr.PushValue(L, inCurPos);
		LuaScriptMgr.Push(L, num2);
		LuaScriptMgr.Push(L, num3);
		return 4;
	}

	/// <summary>
	/// Pushes the bool result and then the int out value, so Lua receives two results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBulletRemoveNextUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int inBattleId = (int)LuaScriptMgr.GetNumber(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 2);
		int inEffectId = (int)LuaScriptMgr.GetNumber(L, 3);
		int outRemove;
		bool bulletRemoveNextUpdate = BattleLogicUtil.GetBulletRemoveNextUpdate(inBattleId, inUnitId, inEffectId, out outRemove);
		LuaScriptMgr.Push(L, bulletRemoveNextUpdate);
		LuaScriptMgr.Push(L, outRemove);
		return 2;
	}

	/// <summary>
	/// Pushes three results: the position, the remove flag and the fly-range value. Here the remove
	/// output is a bool, whereas in GetBulletRemoveNextUpdate it is an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBulletPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		int inBattleId = (int)LuaScriptMgr.GetNumber(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 2);
		int inEffectId = (int)LuaScriptMgr.GetNumber(L, 3);
		bool outRemove;
		double outFlyRangePct;
		// Both out variables are assigned by the callee before they are pushed, as C# requires for
		// out parameters.
		CSPoint2D bulletPosition = BattleLogicUtil.GetBulletPosition(inBattleId, inUnitId, inEffectId, out outRemove, out outFlyRangePct);
		LuaScriptMgr.PushValue(L, bulletPosition);
		LuaScriptMgr.Push(L, outRemove);
		LuaScriptMgr.Push(L, outFlyRangePct);
		return 3;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int unitLevel = BattleLogicUtil.GetUnitLevel(inUnitId);
		LuaScriptMgr.Push(L, unitLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitIsBuilding(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		bool b = BattleLogicUtil.UnitIsBuilding(inUnitId);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitCurDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		CSPoint2D o = BattleLogicUtil.GetUnitCurDir(inUnitId);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitCurTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		CSPoint2D unitCurTargetPos = BattleLogicUtil.GetUnitCurTargetPos(inUnitId);
		LuaScriptMgr.PushValue(L, unitCurTargetPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitSkillMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		CSPoint2D unitSkillMoveTargetPos = BattleLogicUtil.GetUnitSkillMoveTargetPos(inUnitId);
		LuaScriptMgr.PushValue(L, unitSkillMoveTargetPos);
		return 1;
	}

	/// <summary>
	/// The wrapper only forwards the point and pushes whatever BattleLogicUtil.MirrorZ returns. It
	/// does no mirroring of its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MirrorZ(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSPoint2D point = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 1, typeof(CSPoint2D));
		CSPoint2D o = BattleLogicUtil.MirrorZ(point);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitMoveMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int unitMoveMode = BattleLogicUtil.GetUnitMoveMode(inUnitId);
		LuaScriptMgr.Push(L, unitMoveMode);
		return 1;
	}

	/// <summary>
	/// Takes a single target id rather than a unit id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int inTargetID = (int)LuaScriptMgr.GetNumber(L, 1);
		int[] multTargets = BattleLogicUtil.GetMultTargets(inTargetID);
		// PushArray hands the whole int array to the script as one value, so the callback still
		// returns 1.
		LuaScriptMgr.PushArray(L, multTargets);
		return 1;
	}

	/// <summary>
	/// Five arguments are required: three integer ids followed by two sizes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEfxPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		int inBattleId = (int)LuaScriptMgr.GetNumber(L, 1);
		int inEffectId = (int)LuaScriptMgr.GetNumber(L, 2);
		int inEffectType = (int)LuaScriptMgr.GetNumber(L, 3);
		// fW and fH are narrowed from double to float, so a value such as 0.1 becomes the nearest
		// float rather than exactly 0.1.
		float fW = (float)LuaScriptMgr.GetNumber(L, 4);
		float fH = (float)LuaScriptMgr.GetNumber(L, 5);
		CSPoint2D efxPoint = BattleLogicUtil.GetEfxPoint(inBattleId, inEffectId, inEffectType, fW, fH);
		LuaScriptMgr.PushValue(L, efxPoint);
		return 1;
	}

	/// <summary>
	/// Unlike the other unit queries, this returns a battle unit object instead of a number or a
	/// point.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEjectionUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int inUnitId = (int)LuaScriptMgr.GetNumber(L, 1);
		int inMagicUuid = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSBattleUnit ejectionUnit = BattleLogicUtil.GetEjectionUnit(inUnitId, inMagicUuid);
		// The unit is pushed with PushObject, the same call New uses, rather than with PushValue
		// as the points are.
		LuaScriptMgr.PushObject(L, ejectionUnit);
		return 1;
	}
}
