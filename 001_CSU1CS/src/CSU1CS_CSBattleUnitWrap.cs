/*
 * Exposes CSU1CS.CSBattleUnit to Lua scripts through the LuaInterface binding layer. Register
 * builds one table of named method callbacks and one of field accessor pairs, then hands both,
 * with CSU1CS.CSBattleObj as the base type, to LuaScriptMgr.RegisterLib under the name
 * "CSU1CS.CSBattleUnit". Every callback follows the Lua C-function convention: it reads its inputs
 * from the Lua stack at fixed slots, calls the matching member on the unit, pushes any results and
 * returns how many it pushed. Field getters take the unit from slot 1, and setters take the new
 * value from slot 3, matching the (object, key, value) order of a Lua index assignment. Method
 * callbacks check the exact argument count first, counting the unit as argument 1, and read every
 * Lua number as a double, truncating it to int where the target parameter is an int.
 */
using UnityEngine;
using System;
using LuaInterface;


public class CSU1CS_CSBattleUnitWrap
{
	/// <summary>
	/// Cached once in a static field, so GetClassType pushes this same Type instance on every call.
	/// </summary>
	private static Type classType = typeof(CSU1CS.CSBattleUnit);

	/// <summary>
	/// Takes the raw lua_State pointer. All registration goes through the single RegisterLib call
	/// at the end, so entries added to the two arrays take effect only through that call.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Lua names are case-sensitive. GetCurtarget and GetCurTarget are separate entries bound
		// to two different wrappers. "New" is bound to _CreateCSU1CS_CSBattleUnit rather than to a
		// method of the same name, and "GetClassType" returns the cached classType.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("setCurDir", setCurDir),
			new LuaMethod("JumpToGrid", JumpToGrid),
			new LuaMethod("CastCommanderSkill", CastCommanderSkill),
			new LuaMethod("Recover", Recover),
			new LuaMethod("CalcSkillMoveTargetPos", CalcSkillMoveTargetPos),
			new LuaMethod("SetSkilMoveTargetPos", SetSkilMoveTargetPos),
			new LuaMethod("GetCurPosX", GetCurPosX),
			new LuaMethod("GetCurPosY", GetCurPosY),
			new LuaMethod("GetPosInfo", GetPosInfo),
			new LuaMethod("GetCurDirX", GetCurDirX),
			new LuaMethod("GetCurDirY", GetCurDirY),
			new LuaMethod("GetCurtarget", GetCurtarget),
			new LuaMethod("GetCurtargetID", GetCurtargetID),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("GetCurTarget", GetCurTarget),
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("NeedReselectTarget", NeedReselectTarget),
			new LuaMethod("ReselectTarget", ReselectTarget),
			new LuaMethod("ReselectMultTargets", ReselectMultTargets),
			new LuaMethod("GetAvalidMultTargetsCount", GetAvalidMultTargetsCount),
			new LuaMethod("GetMultTargets", GetMultTargets),
			new LuaMethod("GetMultTargetLogicMultiTarget", GetMultTargetLogicMultiTarget),
			new LuaMethod("GetCurDir", GetCurDir),
			new LuaMethod("SetAITarget", SetAITarget),
			new LuaMethod("GetInt", GetInt),
			new LuaMethod("GetBool", GetBool),
			new LuaMethod("GetDouble", GetDouble),
			new LuaMethod("SetVal", SetVal),
			new LuaMethod("GetUnitAttr", GetUnitAttr),
			new LuaMethod("GetUnitMoveMode", GetUnitMoveMode),
			new LuaMethod("SetLevel", SetLevel),
			new LuaMethod("GetLevel", GetLevel),
			new LuaMethod("GenerateUnitFilter", GenerateUnitFilter),
			new LuaMethod("SetUnitFilter", SetUnitFilter),
			new LuaMethod("SetMoveBlockFilter", SetMoveBlockFilter),
			new LuaMethod("SetTargetFilter", SetTargetFilter),
			new LuaMethod("SetTargetTeamFilter", SetTargetTeamFilter),
			new LuaMethod("ChangeMoveBlockType", ChangeMoveBlockType),
			new LuaMethod("ChangeTargetType", ChangeTargetType),
			new LuaMethod("ChangeAITargetFilter", ChangeAITargetFilter),
			new LuaMethod("SetObjsInfos", SetObjsInfos),
			new LuaMethod("GetPackedPos", GetPackedPos),
			new LuaMethod("GetPackedDir", GetPackedDir),
			new LuaMethod("SetPosMoveTargetPos", SetPosMoveTargetPos),
			new LuaMethod("SetRoundWanderInfos", SetRoundWanderInfos),
			new LuaMethod("SetCircleMoverInfos", SetCircleMoverInfos),
			new LuaMethod("SetTeleportPos", SetTeleportPos),
			new LuaMethod("BeSelect", BeSelect),
			new LuaMethod("DisSelect", DisSelect),
			new LuaMethod("GetBeSelectedMarkCountByResID", GetBeSelectedMarkCountByResID),
			new LuaMethod("AddBeSelectedMarkCountByResID", AddBeSelectedMarkCountByResID),
			new LuaMethod("OnUnitMindCtrl", OnUnitMindCtrl),
			new LuaMethod("BeginSkillInCSharp", BeginSkillInCSharp),
			new LuaMethod("PinTableFromLua", PinTableFromLua),
			new LuaMethod("GetEnemyBaseDir", GetEnemyBaseDir),
			new LuaMethod("GetTeamIdx", GetTeamIdx),
			new LuaMethod("GetResID", GetResID),
			new LuaMethod("KeepFromDestroy", KeepFromDestroy),
			new LuaMethod("GetNetID", GetNetID),
			new LuaMethod("BeHealed", BeHealed),
			new LuaMethod("HealEnd", HealEnd),
			new LuaMethod("CanBeHealed", CanBeHealed),
			new LuaMethod("SetAttacker", SetAttacker),
			new LuaMethod("SetReasonCauseDeath", SetReasonCauseDeath),
			new LuaMethod("GetReasonCauseDeath", GetReasonCauseDeath),
			new LuaMethod("SetMurderer", SetMurderer),
			new LuaMethod("GetMurderer", GetMurderer),
			new LuaMethod("GetTempPlayerIdx", GetTempPlayerIdx),
			new LuaMethod("PushTempPlayerIdx", PushTempPlayerIdx),
			new LuaMethod("RemoveTempPlayerIdx", RemoveTempPlayerIdx),
			new LuaMethod("SetNeutralUnitInfoID", SetNeutralUnitInfoID),
			new LuaMethod("GetNeutralUnitInfo", GetNeutralUnitInfo),
			new LuaMethod("GetSummonSkillID", GetSummonSkillID),
			new LuaMethod("SetSummonOwner", SetSummonOwner),
			new LuaMethod("GetSummonOwner", GetSummonOwner),
			new LuaMethod("IsSummonUnit", IsSummonUnit),
			new LuaMethod("IsBase", IsBase),
			new LuaMethod("New", _CreateCSU1CS_CSBattleUnit),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a getter with a setter. unitType, updateCollideFilter, realSpeed,
		// isFightUnit, wanderWhenReachTarget, moveToTeamFrontIncludeBuilding, isBuilding,
		// skillRangeType and speed are given a null setter, so no assignment path is registered
		// for those nine here. chessBoardIdx appears mid-list, but its accessors sit after the
		// other setters.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("teamIdx", get_teamIdx, set_teamIdx),
			new LuaField("bornX", get_bornX, set_bornX),
			new LuaField("bornY", get_bornY, set_bornY),
			new LuaField("targetFilter", get_targetFilter, set_targetFilter),
			new LuaField("targetTeamFilter", get_targetTeamFilter, set_targetTeamFilter),
			new LuaField("moveBlockFilter", get_moveBlockFilter, set_moveBlockFilter),
			new LuaField("unitFilter", get_unitFilter, set_unitFilter),
			new LuaField("beSelectedTime", get_beSelectedTime, set_beSelectedTime),
			new LuaField("beSelectedMax", get_beSelectedMax, set_beSelectedMax),
			new LuaField("useSkillMoveTargetPosFromLua", get_useSkillMoveTargetPosFromLua, set_useSkillMoveTargetPosFromLua),
			new LuaField("IsActive", get_IsActive, set_IsActive),
			new LuaField("followSaveDis", get_followSaveDis, set_followSaveDis),
			new LuaField("skillMoveTargetPos", get_skillMoveTargetPos, set_skillMoveTargetPos),
			new LuaField("posMoveTargetPos", get_posMoveTargetPos, set_posMoveTargetPos),
			new LuaField("teleportTargetPos", get_teleportTargetPos, set_teleportTargetPos),
			new LuaField("targetHitType", get_targetHitType, set_targetHitType),
			new LuaField("AI", get_AI, set_AI),
			new LuaField("chessBoardIdx", get_chessBoardIdx, set_chessBoardIdx),
			new LuaField("SummonCtrl", get_SummonCtrl, set_SummonCtrl),
			new LuaField("SkillInstPool", get_SkillInstPool, set_SkillInstPool),
			new LuaField("StateCtrl", get_StateCtrl, set_StateCtrl),
			new LuaField("MultTargetsLogic", get_MultTargetsLogic, set_MultTargetsLogic),
			new LuaField("targetSortingMethod", get_targetSortingMethod, set_targetSortingMethod),
			new LuaField("targetSortingMethodParam", get_targetSortingMethodParam, set_targetSortingMethodParam),
			new LuaField("wanderRadiusFactor", get_wanderRadiusFactor, set_wanderRadiusFactor),
			new LuaField("wanderTick", get_wanderTick, set_wanderTick),
			new LuaField("wanderDirFactor", get_wanderDirFactor, set_wanderDirFactor),
			new LuaField("unitType", get_unitType, null),
			new LuaField("updateCollideFilter", get_updateCollideFilter, null),
			new LuaField("beSelectTime", get_beSelectTime, set_beSelectTime),
			new LuaField("realSpeed", get_realSpeed, null),
			new LuaField("isFightUnit", get_isFightUnit, null),
			new LuaField("wanderWhenReachTarget", get_wanderWhenReachTarget, null),
			new LuaField("moveToTeamFrontIncludeBuilding", get_moveToTeamFrontIncludeBuilding, null),
			new LuaField("isBuilding", get_isBuilding, null),
			new LuaField("skillRangeType", get_skillRangeType, null),
			new LuaField("speed", get_speed, null),
		};

		// The library name string is the same one used in the error message of New and in every
		// GetNetObjectSelf call below. The final argument passes CSU1CS.CSBattleObj as the base
		// type.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSBattleUnit", typeof(CSU1CS.CSBattleUnit), regs, fields, typeof(CSU1CS.CSBattleObj));
	}

	/// <summary>
	/// Builds a unit only when exactly 23 values are on the stack. Any other count, such as 22 or
	/// 24, falls through to luaL_error with the invalid-arguments message, and the return of 0
	/// reports no results. Stack slots 1 to 23 map one-to-one onto the constructor's parameters in
	/// order, so inserting a parameter means shifting every later index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSU1CS_CSBattleUnit(IntPtr L)
	{
		// lua_gettop_32 gives the number of values on the stack, which for this call is the number
		// of arguments the Lua caller passed to New.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 23)
		{
			// Integer parameters are read as Lua numbers and cast with (int), which truncates
			// toward zero: 3.7 becomes 3 and -3.7 becomes -3. Values outside the int range give an
			// unspecified result under C#'s unchecked conversion.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			// Slot 2 must convert to CSPoint2D and slot 9 to CSGameObjMgr. Each goes through
			// GetNetObject with the expected type and is then cast.
			CSPoint2D arg1 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
			// Slots 3 and 5 to 8 stay doubles and are passed without truncation, as is slot 18
			// further down.
			double arg2 = LuaScriptMgr.GetNumber(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			double arg4 = LuaScriptMgr.GetNumber(L, 5);
			double arg5 = LuaScriptMgr.GetNumber(L, 6);
			double arg6 = LuaScriptMgr.GetNumber(L, 7);
			double arg7 = LuaScriptMgr.GetNumber(L, 8);
			CSU1CS.CSGameObjMgr arg8 = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObject(L, 9, typeof(CSU1CS.CSGameObjMgr));
			// Slots 10 and 13 to 15 are read with GetBoolean into C# bools.
			bool arg9 = LuaScriptMgr.GetBoolean(L, 10);
			int arg10 = (int)LuaScriptMgr.GetNumber(L, 11);
			int arg11 = (int)LuaScriptMgr.GetNumber(L, 12);
			bool arg12 = LuaScriptMgr.GetBoolean(L, 13);
			bool arg13 = LuaScriptMgr.GetBoolean(L, 14);
			bool arg14 = LuaScriptMgr.GetBoolean(L, 15);
			int arg15 = (int)LuaScriptMgr.GetNumber(L, 16);
			int arg16 = (int)LuaScriptMgr.GetNumber(L, 17);
			double arg17 = LuaScriptMgr.GetNumber(L, 18);
			int arg18 = (int)LuaScriptMgr.GetNumber(L, 19);
			int arg19 = (int)LuaScriptMgr.GetNumber(L, 20);
			int arg20 = (int)LuaScriptMgr.GetNumber(L, 21);
			int arg21 = (int)LuaScriptMgr.GetNumber(L, 22);
			int arg22 = (int)LuaScriptMgr.GetNumber(L, 23);
			CSU1CS.CSBattleUnit obj = new CSU1CS.CSBattleUnit(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22);
			// PushObject hands the new instance back to Lua, and the return of 1 tells Lua that
			// one result is on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSBattleUnit.New");
		return 0;
	}

	/// <summary>
	/// Ignores any arguments and pushes the cached classType as its only result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// This is the shape of every getter below. If GetLuaObject gives null, the message depends on
	/// what slot 1 holds. A Lua table gives "unknown member name teamIdx", while nil, a number or
	/// any other non-table gives "attempt to index teamIdx on a nil value".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamIdx(IntPtr L)
	{
		// GetLuaObject returns object, and the direct cast on the next line throws
		// InvalidCastException if slot 1 maps to a non-null object of another type. Only a null
		// result reaches the error branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamIdx");
			else
				LuaDLL.luaL_error(L, "attempt to index teamIdx on a nil value");
		}

		// After the null branch, obj is used with no further check, so the code relies on
		// luaL_error raising a Lua error rather than returning. GetTeamIdx further down also
		// reports the team through a method call.
		LuaScriptMgr.Push(L, obj.teamIdx);
		return 1;
	}

	/// <summary>
	/// set_bornX assigns the double from Lua with no int cast, so fractional values written from
	/// Lua are passed through unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bornX(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name bornX");
			else
				LuaDLL.luaL_error(L, "attempt to index bornX on a nil value");
		}

		LuaScriptMgr.Push(L, obj.bornX);
		return 1;
	}

	/// <summary>
	/// Paired with get_bornX and written back the same way, as an uncast double, by set_bornY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bornY(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name bornY");
			else
				LuaDLL.luaL_error(L, "attempt to index bornY on a nil value");
		}

		LuaScriptMgr.Push(L, obj.bornY);
		return 1;
	}

	/// <summary>
	/// Pushes targetFilter as a Lua number. On the write side, set_targetFilter truncates to int,
	/// while SetTargetFilter changes it through a unit method instead of direct assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index targetFilter on a nil value");
		}

		LuaScriptMgr.Push(L, obj.targetFilter);
		return 1;
	}

	/// <summary>
	/// Same accessor shape, for targetTeamFilter. SetTargetTeamFilter offers the method-based write
	/// path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetTeamFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetTeamFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index targetTeamFilter on a nil value");
		}

		LuaScriptMgr.Push(L, obj.targetTeamFilter);
		return 1;
	}

	/// <summary>
	/// Reads moveBlockFilter. Writes can come from set_moveBlockFilter, or through the unit's own
	/// SetMoveBlockFilter and ChangeMoveBlockType methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveBlockFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name moveBlockFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index moveBlockFilter on a nil value");
		}

		LuaScriptMgr.Push(L, obj.moveBlockFilter);
		return 1;
	}

	/// <summary>
	/// Reads unitFilter. GenerateUnitFilter returns an int that can be compared with what this
	/// getter pushes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unitFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name unitFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index unitFilter on a nil value");
		}

		LuaScriptMgr.Push(L, obj.unitFilter);
		return 1;
	}

	/// <summary>
	/// beSelectedTime is written back with an int cast. Note that beSelectTime, further down, is a
	/// separate field with its own accessor pair.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_beSelectedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name beSelectedTime");
			else
				LuaDLL.luaL_error(L, "attempt to index beSelectedTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.beSelectedTime);
		return 1;
	}

	/// <summary>
	/// Reads beSelectedMax, which set_beSelectedMax writes with an int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_beSelectedMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name beSelectedMax");
			else
				LuaDLL.luaL_error(L, "attempt to index beSelectedMax on a nil value");
		}

		LuaScriptMgr.Push(L, obj.beSelectedMax);
		return 1;
	}

	/// <summary>
	/// Reads a flag that set_useSkillMoveTargetPosFromLua writes from a Lua boolean via GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useSkillMoveTargetPosFromLua(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name useSkillMoveTargetPosFromLua");
			else
				LuaDLL.luaL_error(L, "attempt to index useSkillMoveTargetPosFromLua on a nil value");
		}

		LuaScriptMgr.Push(L, obj.useSkillMoveTargetPosFromLua);
		return 1;
	}

	/// <summary>
	/// Reads IsActive as a bool. The SetActive method and set_IsActive are two separate write paths
	/// to the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsActive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsActive");
			else
				LuaDLL.luaL_error(L, "attempt to index IsActive on a nil value");
		}

		LuaScriptMgr.Push(L, obj.IsActive);
		return 1;
	}

	/// <summary>
	/// Reads followSaveDis. set_followSaveDis assigns the double without truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_followSaveDis(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name followSaveDis");
			else
				LuaDLL.luaL_error(L, "attempt to index followSaveDis on a nil value");
		}

		LuaScriptMgr.Push(L, obj.followSaveDis);
		return 1;
	}

	/// <summary>
	/// Point-valued fields use PushValue rather than Push or PushObject. This applies to
	/// skillMoveTargetPos here, and to posMoveTargetPos and teleportTargetPos below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillMoveTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name skillMoveTargetPos");
			else
				LuaDLL.luaL_error(L, "attempt to index skillMoveTargetPos on a nil value");
		}

		LuaScriptMgr.PushValue(L, obj.skillMoveTargetPos);
		return 1;
	}

	/// <summary>
	/// Reads posMoveTargetPos with PushValue. SetPosMoveTargetPos writes it from two doubles, while
	/// set_posMoveTargetPos assigns a CSPoint2D.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_posMoveTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name posMoveTargetPos");
			else
				LuaDLL.luaL_error(L, "attempt to index posMoveTargetPos on a nil value");
		}

		LuaScriptMgr.PushValue(L, obj.posMoveTargetPos);
		return 1;
	}

	/// <summary>
	/// Reads teleportTargetPos with PushValue. SetTeleportPos is a method path that takes two
	/// doubles instead of a CSPoint2D.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teleportTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teleportTargetPos");
			else
				LuaDLL.luaL_error(L, "attempt to index teleportTargetPos on a nil value");
		}

		LuaScriptMgr.PushValue(L, obj.teleportTargetPos);
		return 1;
	}

	/// <summary>
	/// Reads targetHitType, which its setter truncates to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetHitType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetHitType");
			else
				LuaDLL.luaL_error(L, "attempt to index targetHitType on a nil value");
		}

		LuaScriptMgr.Push(L, obj.targetHitType);
		return 1;
	}

	/// <summary>
	/// Reference-typed members (AI, SummonCtrl, SkillInstPool, StateCtrl, MultTargetsLogic) are
	/// pushed with PushObject, so Lua receives a handle to the object rather than a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AI(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AI");
			else
				LuaDLL.luaL_error(L, "attempt to index AI on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.AI);
		return 1;
	}

	/// <summary>
	/// Pushes SummonCtrl with PushObject. set_SummonCtrl requires a value that converts to
	/// CSBUCSummonCtrl.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SummonCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SummonCtrl");
			else
				LuaDLL.luaL_error(L, "attempt to index SummonCtrl on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.SummonCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes SkillInstPool. Its setter expects a CSSkillInstPool in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillInstPool(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SkillInstPool");
			else
				LuaDLL.luaL_error(L, "attempt to index SkillInstPool on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.SkillInstPool);
		return 1;
	}

	/// <summary>
	/// Pushes StateCtrl. Its setter expects a CSStateCtrl in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StateCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name StateCtrl");
			else
				LuaDLL.luaL_error(L, "attempt to index StateCtrl on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.StateCtrl);
		return 1;
	}

	/// <summary>
	/// Pushes MultTargetsLogic. GetMultTargets and GetMultTargetLogicMultiTarget are separate
	/// method calls that return int arrays.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MultTargetsLogic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MultTargetsLogic");
			else
				LuaDLL.luaL_error(L, "attempt to index MultTargetsLogic on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.MultTargetsLogic);
		return 1;
	}

	/// <summary>
	/// Reads targetSortingMethod, which its setter truncates to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetSortingMethod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethod");
			else
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethod on a nil value");
		}

		LuaScriptMgr.Push(L, obj.targetSortingMethod);
		return 1;
	}

	/// <summary>
	/// Reads targetSortingMethodParam, which its setter also truncates to int. A Lua value of 2.5
	/// is stored as 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetSortingMethodParam(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethodParam");
			else
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethodParam on a nil value");
		}

		LuaScriptMgr.Push(L, obj.targetSortingMethodParam);
		return 1;
	}

	/// <summary>
	/// Reads wanderRadiusFactor, which its setter writes as a double. The wander fields are
	/// separate from SetRoundWanderInfos, which passes three doubles to a method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderRadiusFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name wanderRadiusFactor");
			else
				LuaDLL.luaL_error(L, "attempt to index wanderRadiusFactor on a nil value");
		}

		LuaScriptMgr.Push(L, obj.wanderRadiusFactor);
		return 1;
	}

	/// <summary>
	/// Reads wanderTick, written back as an uncast double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderTick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name wanderTick");
			else
				LuaDLL.luaL_error(L, "attempt to index wanderTick on a nil value");
		}

		LuaScriptMgr.Push(L, obj.wanderTick);
		return 1;
	}

	/// <summary>
	/// Reads wanderDirFactor, written back as an uncast double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderDirFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name wanderDirFactor");
			else
				LuaDLL.luaL_error(L, "attempt to index wanderDirFactor on a nil value");
		}

		LuaScriptMgr.Push(L, obj.wanderDirFactor);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua, since Register supplies no setter for unitType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unitType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name unitType");
			else
				LuaDLL.luaL_error(L, "attempt to index unitType on a nil value");
		}

		LuaScriptMgr.Push(L, obj.unitType);
		return 1;
	}

	/// <summary>
	/// Read-only from Lua, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_updateCollideFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name updateCollideFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index updateCollideFilter on a nil value");
		}

		LuaScriptMgr.Push(L, obj.updateCollideFilter);
		return 1;
	}

	/// <summary>
	/// Reads beSelectTime, a separate member from beSelectedTime with its own int-cast setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_beSelectTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name beSelectTime");
			else
				LuaDLL.luaL_error(L, "attempt to index beSelectTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.beSelectTime);
		return 1;
	}

	/// <summary>
	/// Read-only, and pushed with PushValue like the point fields, not with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_realSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name realSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index realSpeed on a nil value");
		}

		LuaScriptMgr.PushValue(L, obj.realSpeed);
		return 1;
	}

	/// <summary>
	/// Read-only flag, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFightUnit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isFightUnit");
			else
				LuaDLL.luaL_error(L, "attempt to index isFightUnit on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isFightUnit);
		return 1;
	}

	/// <summary>
	/// Read-only, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderWhenReachTarget(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name wanderWhenReachTarget");
			else
				LuaDLL.luaL_error(L, "attempt to index wanderWhenReachTarget on a nil value");
		}

		LuaScriptMgr.Push(L, obj.wanderWhenReachTarget);
		return 1;
	}

	/// <summary>
	/// Read-only, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveToTeamFrontIncludeBuilding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name moveToTeamFrontIncludeBuilding");
			else
				LuaDLL.luaL_error(L, "attempt to index moveToTeamFrontIncludeBuilding on a nil value");
		}

		LuaScriptMgr.Push(L, obj.moveToTeamFrontIncludeBuilding);
		return 1;
	}

	/// <summary>
	/// Read-only flag. IsBase further down is a separate method query.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isBuilding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isBuilding");
			else
				LuaDLL.luaL_error(L, "attempt to index isBuilding on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isBuilding);
		return 1;
	}

	/// <summary>
	/// Read-only, with no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillRangeType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name skillRangeType");
			else
				LuaDLL.luaL_error(L, "attempt to index skillRangeType on a nil value");
		}

		LuaScriptMgr.Push(L, obj.skillRangeType);
		return 1;
	}

	/// <summary>
	/// Read-only with Push. realSpeed is the other speed-related read-only member and uses
	/// PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name speed");
			else
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
		}

		LuaScriptMgr.Push(L, obj.speed);
		return 1;
	}

	/// <summary>
	/// This is the shape of every setter below. Slot 1 is the unit, slot 2 the member name and slot
	/// 3 the assigned value. The null guard and its two messages match the getters. It returns 0
	/// because an assignment yields no Lua results. The int cast stores unit.teamIdx = 1.9 as 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamIdx(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teamIdx");
			else
				LuaDLL.luaL_error(L, "attempt to index teamIdx on a nil value");
		}

		obj.teamIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Assigns the double from slot 3 directly, with no truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bornX(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name bornX");
			else
				LuaDLL.luaL_error(L, "attempt to index bornX on a nil value");
		}

		obj.bornX = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bornY(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name bornY");
			else
				LuaDLL.luaL_error(L, "attempt to index bornY on a nil value");
		}

		obj.bornY = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Truncates slot 3 to int before storing it, so a filter given as a float such as 5.0 is
	/// stored as 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index targetFilter on a nil value");
		}

		obj.targetFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetTeamFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetTeamFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index targetTeamFilter on a nil value");
		}

		obj.targetTeamFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveBlockFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name moveBlockFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index moveBlockFilter on a nil value");
		}

		obj.moveBlockFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unitFilter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name unitFilter");
			else
				LuaDLL.luaL_error(L, "attempt to index unitFilter on a nil value");
		}

		obj.unitFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Truncates to int. Only beSelectedTime is written here; beSelectTime has its own setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_beSelectedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name beSelectedTime");
			else
				LuaDLL.luaL_error(L, "attempt to index beSelectedTime on a nil value");
		}

		obj.beSelectedTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_beSelectedMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name beSelectedMax");
			else
				LuaDLL.luaL_error(L, "attempt to index beSelectedMax on a nil value");
		}

		obj.beSelectedMax = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Slot 3 is converted with GetBoolean rather than GetNumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useSkillMoveTargetPosFromLua(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name useSkillMoveTargetPosFromLua");
			else
				LuaDLL.luaL_error(L, "attempt to index useSkillMoveTargetPosFromLua on a nil value");
		}

		obj.useSkillMoveTargetPosFromLua = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes IsActive directly. SetActive, a separate method, passes the flag to the unit instead
	/// of assigning the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsActive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsActive");
			else
				LuaDLL.luaL_error(L, "attempt to index IsActive on a nil value");
		}

		obj.IsActive = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_followSaveDis(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name followSaveDis");
			else
				LuaDLL.luaL_error(L, "attempt to index followSaveDis on a nil value");
		}

		obj.followSaveDis = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSPoint2D through GetNetObject. The same conversion is used for
	/// posMoveTargetPos and teleportTargetPos below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillMoveTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name skillMoveTargetPos");
			else
				LuaDLL.luaL_error(L, "attempt to index skillMoveTargetPos on a nil value");
		}

		obj.skillMoveTargetPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_posMoveTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name posMoveTargetPos");
			else
				LuaDLL.luaL_error(L, "attempt to index posMoveTargetPos on a nil value");
		}

		obj.posMoveTargetPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teleportTargetPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name teleportTargetPos");
			else
				LuaDLL.luaL_error(L, "attempt to index teleportTargetPos on a nil value");
		}

		obj.teleportTargetPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetHitType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetHitType");
			else
				LuaDLL.luaL_error(L, "attempt to index targetHitType on a nil value");
		}

		obj.targetHitType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSAI. Reference members are replaced wholesale by assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AI(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AI");
			else
				LuaDLL.luaL_error(L, "attempt to index AI on a nil value");
		}

		obj.AI = (CSU1CS.CSAI)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSAI));
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSBUCSummonCtrl.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SummonCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SummonCtrl");
			else
				LuaDLL.luaL_error(L, "attempt to index SummonCtrl on a nil value");
		}

		obj.SummonCtrl = (CSU1CS.CSBUCSummonCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSBUCSummonCtrl));
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSSkillInstPool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SkillInstPool(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SkillInstPool");
			else
				LuaDLL.luaL_error(L, "attempt to index SkillInstPool on a nil value");
		}

		obj.SkillInstPool = (CSU1CS.CSSkillInstPool)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSSkillInstPool));
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSStateCtrl.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StateCtrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name StateCtrl");
			else
				LuaDLL.luaL_error(L, "attempt to index StateCtrl on a nil value");
		}

		obj.StateCtrl = (CSU1CS.CSStateCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSStateCtrl));
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSMultTargetsLogic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MultTargetsLogic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MultTargetsLogic");
			else
				LuaDLL.luaL_error(L, "attempt to index MultTargetsLogic on a nil value");
		}

		obj.MultTargetsLogic = (CSU1CS.CSMultTargetsLogic)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSMultTargetsLogic));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetSortingMethod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethod");
			else
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethod on a nil value");
		}

		obj.targetSortingMethod = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetSortingMethodParam(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethodParam");
			else
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethodParam on a nil value");
		}

		obj.targetSortingMethodParam = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The three wander setters assign doubles without truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wanderRadiusFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name wanderRadiusFactor");
			else
				LuaDLL.luaL_error(L, "attempt to index wanderRadiusFactor on a nil value");
		}

		obj.wanderRadiusFactor = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wanderTick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name wanderTick");
			else
				LuaDLL.luaL_error(L, "attempt to index wanderTick on a nil value");
		}

		obj.wanderTick = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wanderDirFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name wanderDirFactor");
			else
				LuaDLL.luaL_error(L, "attempt to index wanderDirFactor on a nil value");
		}

		obj.wanderDirFactor = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Truncates to int and writes beSelectTime, not beSelectedTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_beSelectTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name beSelectTime");
			else
				LuaDLL.luaL_error(L, "attempt to index beSelectTime on a nil value");
		}

		obj.beSelectTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The local names are swapped relative to the other accessors (obj is the raw object, o the
	/// unit), but the logic and messages are the same.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_chessBoardIdx(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit o = (CSU1CS.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name chessBoardIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index chessBoardIdx on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.chessBoardIdx);
		return 1;
	}

	/// <summary>
	/// Writes chessBoardIdx with an int cast, using the same swapped local names as its getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_chessBoardIdx(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSBattleUnit o = (CSU1CS.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name chessBoardIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index chessBoardIdx on a nil value");
			}
		}

		o.chessBoardIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// This is the shape of every method wrapper below. CheckArgsCount counts the unit in slot 1,
	/// and GetNetObjectSelf resolves it under "CSU1CS.CSBattleUnit". Both numbers are truncated, so
	/// JumpToGrid(2.5, 4) reaches the unit as (2, 4).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JumpToGrid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.JumpToGrid(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Four stack values. The first two numbers pass unchanged as doubles and only the third is
	/// truncated, so setCurDir(0.5, -0.5, 1.8) arrives as (0.5, -0.5, 1).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setCurDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.setCurDir(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Two stack values: the unit and one number truncated to int. No result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CastCommanderSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.CastCommanderSkill(arg0);
		return 0;
	}

	/// <summary>
	/// Accepts only the unit itself. Any extra argument fails the count check of 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Recover(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		obj.Recover();
		return 0;
	}

	/// <summary>
	/// Pushes no result, so Lua gets nothing back directly. skillMoveTargetPos can still be read
	/// through its field getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcSkillMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		obj.CalcSkillMoveTargetPos();
		return 0;
	}

	/// <summary>
	/// Slot 2 must convert to CSPoint2D. This is a method path alongside direct assignment through
	/// set_skillMoveTargetPos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkilMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		obj.SetSkilMoveTargetPos(arg0);
		return 0;
	}

	/// <summary>
	/// The double result is pushed as one Lua number with no truncation, and GetCurPosY below works
	/// the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurPosX(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double o = obj.GetCurPosX();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurPosY(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double o = obj.GetCurPosY();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Requires three stack values even though slots 2 and 3 are never read. The unit fills both
	/// out parameters, which are pushed in order, so Lua passes two placeholders and receives arg0
	/// then arg1 as two results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPosInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double arg0;
		double arg1;
		obj.GetPosInfo(out arg0,out arg1);
		LuaScriptMgr.Push(L, arg0);
		LuaScriptMgr.Push(L, arg1);
		return 2;
	}

	/// <summary>
	/// GetCurDirX and GetCurDirY each push one double. GetCurDir returns both components as one
	/// CSPoint2D.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurDirX(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double o = obj.GetCurDirX();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurDirY(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double o = obj.GetCurDirY();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the returned unit with PushObject. It differs from GetCurTarget only in the member it
	/// calls, and the two Lua names differ only in letter case.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurtarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		CSU1CS.CSBattleUnit o = obj.GetCurtarget();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes an int from the unit, unlike GetCurtarget, which pushes an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurtargetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.GetCurtargetID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards one double unchanged and pushes nothing, so any time value passed in keeps its
	/// fraction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.OnUpdate(arg0);
		return 0;
	}

	/// <summary>
	/// Calls GetCurTarget, not GetCurtarget, and pushes the result with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		CSU1CS.CSBattleUnit o = obj.GetCurTarget();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 2 is read with GetBoolean and forwarded to the unit's SetActive.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	/// <summary>
	/// Returns an int, not a bool. In Lua even 0 is truthy, so scripts must compare the result to a
	/// number rather than test it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NeedReselectTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.NeedReselectTarget();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes an int result, with the same truthiness caution as NeedReselectTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReselectTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.ReselectTarget();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Five stack values. Slots 2, 4 and 5 are truncated to int, and slot 3 stays a double, in the
	/// order the unit's method takes them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReselectMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.ReselectMultTargets(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Pushes a single int count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAvalidMultTargetsCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.GetAvalidMultTargetsCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// PushArray hands the int array to Lua as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int[] o = obj.GetMultTargets();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape as GetMultTargets, but calls GetMultTargetLogicMultiTarget on the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultTargetLogicMultiTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int[] o = obj.GetMultTargetLogicMultiTarget();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// The CSPoint2D result is pushed with PushValue, the same push used for the point-valued
	/// fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		CSPoint2D o = obj.GetCurDir();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Three stack values: slot 2 is truncated to int, and slot 3 stays a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAITarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetAITarget(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// GetInt, GetBool and GetDouble share one shape. Slot 2 is a key truncated to int, and the
	/// unit's return type decides what is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same key handling as GetInt, but pushes a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.GetBool(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same key handling, but pushes a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetDouble(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Passes an int key from slot 2 and a double from slot 3. A Lua call SetVal(4, 7) reaches the
	/// unit as (4, 7.0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetVal(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Pushes a double looked up by an int argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetUnitAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes an int result, looked up by an int argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitMoveMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetUnitMoveMode(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Two stack values: the unit and a level truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetLevel(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the int the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.GetLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 2 must convert to CSCUnitSDesc and slot 3 is truncated to int. The int result is pushed
	/// as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GenerateUnitFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		CSCUnitSDesc arg0 = (CSCUnitSDesc)LuaScriptMgr.GetNetObject(L, 2, typeof(CSCUnitSDesc));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GenerateUnitFilter(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Calls the unit's SetUnitFilter with a truncated int. This is a method path distinct from
	/// assigning the unitFilter field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetUnitFilter(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a truncated int to SetMoveBlockFilter, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMoveBlockFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetMoveBlockFilter(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a truncated int to SetTargetFilter, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetTargetFilter(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a truncated int to SetTargetTeamFilter, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetTeamFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetTargetTeamFilter(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a truncated int to ChangeMoveBlockType, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMoveBlockType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeMoveBlockType(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a truncated int to ChangeTargetType, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeTargetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeTargetType(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a truncated int to ChangeAITargetFilter, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeAITargetFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeAITargetFilter(arg0);
		return 0;
	}

	/// <summary>
	/// Eight stack values: the unit plus seven doubles, forwarded in slot order 2 to 8 without
	/// conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjsInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 8);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		double arg3 = LuaScriptMgr.GetNumber(L, 5);
		double arg4 = LuaScriptMgr.GetNumber(L, 6);
		double arg5 = LuaScriptMgr.GetNumber(L, 7);
		double arg6 = LuaScriptMgr.GetNumber(L, 8);
		obj.SetObjsInfos(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	/// <summary>
	/// Needs two stack values, with slot 2 only a placeholder for the out parameter. Lua receives
	/// the return value first and the out value second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPackedPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double arg0;
		double o = obj.GetPackedPos(out arg0);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// Same out-parameter layout as GetPackedPos: return value first, out value second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPackedDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double arg0;
		double o = obj.GetPackedDir(out arg0);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// Takes two doubles rather than a CSPoint2D, unlike set_posMoveTargetPos, which assigns a
	/// point directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetPosMoveTargetPos(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Three doubles are forwarded unchanged after the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRoundWanderInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetRoundWanderInfos(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Three doubles are forwarded unchanged, the same layout as SetRoundWanderInfos.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCircleMoverInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetCircleMoverInfos(arg0,arg1,arg2);
		return 0;
	}

	/// <summary>
	/// Two doubles are forwarded unchanged. The teleportTargetPos field setter takes a CSPoint2D
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTeleportPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetTeleportPos(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// BeSelect and DisSelect each forward one truncated int and push nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.BeSelect(arg0);
		return 0;
	}

	/// <summary>
	/// Same shape as BeSelect, calling DisSelect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DisSelect(arg0);
		return 0;
	}

	/// <summary>
	/// Passes a truncated int ID and pushes the int count the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBeSelectedMarkCountByResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetBeSelectedMarkCountByResID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Three stack values, with both numbers truncated to int before the call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBeSelectedMarkCountByResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddBeSelectedMarkCountByResID(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Accepts only the unit and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUnitMindCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		obj.OnUnitMindCtrl();
		return 0;
	}

	/// <summary>
	/// Five stack values, with all four numbers truncated to int in slot order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginSkillInCSharp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.BeginSkillInCSharp(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Accepts only the unit and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PinTableFromLua(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		obj.PinTableFromLua();
		return 0;
	}

	/// <summary>
	/// Pushes the CSPoint2D result with PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnemyBaseDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		CSPoint2D o = obj.GetEnemyBaseDir();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the int the unit returns. The teamIdx field getter is a separate read path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeamIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.GetTeamIdx();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes an int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.GetResID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Accepts only the unit and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int KeepFromDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		obj.KeepFromDestroy();
		return 0;
	}

	/// <summary>
	/// Pushes an int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.GetNetID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// BeHealed and HealEnd take only the unit and push nothing, while CanBeHealed pushes a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeHealed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		obj.BeHealed();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HealEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		obj.HealEnd();
		return 0;
	}

	/// <summary>
	/// Pushes the bool the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanBeHealed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		bool o = obj.CanBeHealed();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 2 must convert to CSBattleUnit through GetNetObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAttacker(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		CSU1CS.CSBattleUnit arg0 = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 2, typeof(CSU1CS.CSBattleUnit));
		obj.SetAttacker(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards a truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetReasonCauseDeath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetReasonCauseDeath(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the int the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReasonCauseDeath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.GetReasonCauseDeath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes a unit object, but GetMurderer returns an int, so a Lua round trip does not give back
	/// the object that was set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMurderer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		CSU1CS.CSBattleUnit arg0 = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 2, typeof(CSU1CS.CSBattleUnit));
		obj.SetMurderer(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes an int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMurderer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.GetMurderer();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Two stack values, with slot 2 only a placeholder. Lua receives the int return value first
	/// and the int out value second.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTempPlayerIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0;
		int o = obj.GetTempPlayerIdx(out arg0);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// Four stack values, with all three numbers truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushTempPlayerIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.PushTempPlayerIdx(arg0,arg1,arg2);
		return 0;
	}

	/// <summary>
	/// Forwards one truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveTempPlayerIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveTempPlayerIdx(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards one truncated int ID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNeutralUnitInfoID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetNeutralUnitInfoID(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the CSCNeutralUnitDesc result with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNeutralUnitInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		CSCNeutralUnitDesc o = obj.GetNeutralUnitInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes an int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummonSkillID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int o = obj.GetSummonSkillID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Three stack values, with both numbers truncated to int. GetSummonOwner returns a unit object
	/// rather than these ints.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSummonOwner(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetSummonOwner(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Two stack values, with slot 2 only a placeholder. It pushes the owner object with
	/// PushObject, then the bool out value, so Lua gets two results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummonOwner(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		bool arg0;
		CSU1CS.CSBattleUnit o = obj.GetSummonOwner(out arg0);
		LuaScriptMgr.PushObject(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// Pushes the bool the unit returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSummonUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		bool o = obj.IsSummonUnit();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushes the bool the unit returns. The isBuilding field is a separate read-only getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBase(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSBattleUnit obj = (CSU1CS.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSBattleUnit");
		bool o = obj.IsBase();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
