/*
 * Exposes MELVAREX.CSBattleUnit to Lua scripts. Register builds two tables and hands both to
 * LuaScriptMgr.RegisterLib: one pairs Lua method names with static callbacks, the other pairs
 * field names with getter and setter callbacks. Each callback receives the Lua state pointer and
 * reads its arguments from the Lua stack by slot number, converting Lua numbers to int or double.
 * It then calls the matching member on the unit, pushes any result and returns how many values it
 * pushed. Field accessors find the instance in slot 1 and raise a Lua error when no unit is there,
 * while method callbacks check the exact argument count and fetch self through GetNetObjectSelf.
 * Register must run against a Lua state before any script calls MELVAREX.CSBattleUnit.New or a
 * unit member.
 */
using System;
using LuaInterface;

public class MELVAREX_CSBattleUnitWrap
{
	/// <summary>
	/// Installs every binding for this class into the Lua state L. Lua names are case-sensitive, so
	/// GetCurtarget and GetCurTarget are two separate entries, each bound to its own static
	/// callback and its own C# method.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each LuaMethod pairs the name a script calls with a static callback below. "New" is
		// bound to the constructor wrapper, not to a member of that name, and "GetClassType"
		// returns the stored Type rather than calling into a unit.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("setCurDir", setCurDir),
			new LuaMethod("CastCommanderSkill", CastCommanderSkill),
			new LuaMethod("Recover", Recover),
			new LuaMethod("CalcSkillMoveTargetPos", CalcSkillMoveTargetPos),
			new LuaMethod("SetSkilMoveTargetPos", SetSkilMoveTargetPos),
			new LuaMethod("JumpToGrid", JumpToGrid),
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
			new LuaMethod("New", _CreateMELVAREX_CSBattleUnit),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField names a member together with its getter and setter callbacks. The last
		// nine entries before beSelectTime's neighbours, from unitType through speed but excluding
		// beSelectTime, pass null as the setter, so scripts can read them but this class gives
		// them no write path. beSelectedTime and beSelectTime are distinct members, each with its
		// own accessor pair.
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
			new LuaField("SummonCtrl", get_SummonCtrl, set_SummonCtrl),
			new LuaField("BulletCtrl", get_BulletCtrl, set_BulletCtrl),
			new LuaField("SkillInstPool", get_SkillInstPool, set_SkillInstPool),
			new LuaField("StateCtrl", get_StateCtrl, set_StateCtrl),
			new LuaField("MultTargetsLogic", get_MultTargetsLogic, set_MultTargetsLogic),
			new LuaField("chessBoardIdx", get_chessBoardIdx, set_chessBoardIdx),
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

		// Registers the type under the Lua name "MELVAREX.CSBattleUnit" with CSBattleObj as its
		// base, so a member not listed in reg or fields is looked up on the base type's bindings.
		// Renaming an entry in reg or fields changes the name scripts must use, and any script
		// still using the old name fails at the call.
		LuaScriptMgr.RegisterLib(L, "MELVAREX.CSBattleUnit", typeof(MELVAREX.CSBattleUnit), reg, fields, typeof(MELVAREX.CSBattleObj));
	}

	/// <summary>
	/// Backs MELVAREX.CSBattleUnit.New. Only a call with exactly 23 stack values builds a unit; any
	/// other count falls through to the Lua error at the end. Stack slot n becomes constructor
	/// argument n-1, so slot 1 is arg0 and slot 23 is arg22, and the reader used for each slot must
	/// match the constructor's parameter type at that position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMELVAREX_CSBattleUnit(IntPtr L)
	{
		// lua_gettop_32 reports how many values are on the stack for this call. An extra value,
		// such as a self inserted by colon-call syntax, raises the count to 24 and sends the call
		// to the error branch.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 23)
		{
			// Integer parameters come from Lua numbers through a C# cast, which truncates toward
			// zero: 7.8 becomes 7 and -7.8 becomes -7.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			// Slot 2 must hold an object the bridge can return as a CSPoint2D, because
			// GetNetObject is asked for exactly that type before the cast.
			CSPoint2D arg1 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
			// Double parameters are taken as the Lua number without any conversion, so fractional
			// values such as 0.25 arrive unchanged.
			double arg2 = LuaScriptMgr.GetNumber(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			double arg4 = LuaScriptMgr.GetNumber(L, 5);
			double arg5 = LuaScriptMgr.GetNumber(L, 6);
			double arg6 = LuaScriptMgr.GetNumber(L, 7);
			double arg7 = LuaScriptMgr.GetNumber(L, 8);
			// Slot 9 carries the CSGameObjMgr instance that the new unit is constructed with.
			MELVAREX.CSGameObjMgr arg8 = (MELVAREX.CSGameObjMgr)LuaScriptMgr.GetNetObject(L, 9, typeof(MELVAREX.CSGameObjMgr));
			// Slots 10, 13, 14 and 15 hold the four boolean parameters. Shifting any argument by
			// one slot changes which reader handles it, so the order here and in calling scripts
			// must stay in step.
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
			// All 23 values are passed positionally. Adding or removing a constructor parameter
			// means renumbering every later slot above and updating the count check.
			MELVAREX.CSBattleUnit obj = new MELVAREX.CSBattleUnit(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22);
			// PushObject hands the new unit to Lua. Returning 1 tells Lua that one result is on
			// the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error with this message, and under standard Lua it does not
		// return. The return 0 that follows only satisfies C#'s rule that the method return an
		// int.
		LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSBattleUnit.New");
		return 0;
	}

	/// <summary>
	/// Pushes the System.Type stored in classType and reports one result. It reads no stack slots,
	/// so it answers the same way whatever arguments the script passes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for teamIdx. Slot 1 holds the value the script indexed, and GetLuaObject returns the
	/// C# object behind it. The cast throws if that object is some other type, while null passes
	/// through to the checks below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamIdx(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		// A null instance means slot 1 had no unit behind it. The error message then depends on
		// the Lua type of that slot.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A Lua table in slot 1 gets the unknown-member message. Nil or any other non-table
			// value gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				// As in the constructor wrapper, luaL_error does not return under standard Lua, so
				// execution is not meant to reach the field read with a null instance.
				LuaDLL.luaL_error(L, "unknown member name teamIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamIdx on a nil value");
			}
		}

		// Push sends teamIdx to Lua as a number, and the return of 1 reports that single value.
		LuaScriptMgr.Push(L, o.teamIdx);
		return 1;
	}

	/// <summary>
	/// Getter for bornX, using the same slot-1 lookup and the same table or nil error split as
	/// get_teamIdx. It pushes the value with Push and reports one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bornX(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bornX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bornX on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.bornX);
		return 1;
	}

	/// <summary>
	/// Getter for bornY, identical in shape to get_bornX. bornX and bornY are read by separate
	/// calls, so a script reading both makes two trips across the bridge.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bornY(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bornY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bornY on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.bornY);
		return 1;
	}

	/// <summary>
	/// Getter for targetFilter. It pushes the stored value and returns 1; the matching setter
	/// truncates incoming numbers to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetFilter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetFilter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.targetFilter);
		return 1;
	}

	/// <summary>
	/// Getter for targetTeamFilter. It uses the same instance check as the other getters and pushes
	/// the current value with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetTeamFilter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetTeamFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetTeamFilter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.targetTeamFilter);
		return 1;
	}

	/// <summary>
	/// Getter for moveBlockFilter. It returns the field as stored, whether the value was written
	/// through set_moveBlockFilter or through the SetMoveBlockFilter method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveBlockFilter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moveBlockFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moveBlockFilter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.moveBlockFilter);
		return 1;
	}

	/// <summary>
	/// Getter for unitFilter. It reads the field directly, so it shows the value last written by
	/// set_unitFilter, SetUnitFilter or the unit's own code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unitFilter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitFilter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.unitFilter);
		return 1;
	}

	/// <summary>
	/// Getter for beSelectedTime. This is a separate member from beSelectTime, which has its own
	/// getter further down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_beSelectedTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectedTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectedTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.beSelectedTime);
		return 1;
	}

	/// <summary>
	/// Getter for beSelectedMax. It pushes the field with Push and returns one result after the
	/// standard slot-1 check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_beSelectedMax(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectedMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectedMax on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.beSelectedMax);
		return 1;
	}

	/// <summary>
	/// Getter for useSkillMoveTargetPosFromLua. The value is pushed with Push, so Lua receives
	/// whatever Push produces for the field's C# type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useSkillMoveTargetPosFromLua(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useSkillMoveTargetPosFromLua");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useSkillMoveTargetPosFromLua on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.useSkillMoveTargetPosFromLua);
		return 1;
	}

	/// <summary>
	/// Getter for IsActive. It reads the member directly and calls no method; the separate
	/// SetActive binding is the method route for changing activity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsActive(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsActive on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.IsActive);
		return 1;
	}

	/// <summary>
	/// Getter for followSaveDis. The field is written as a full double by its setter, so fractional
	/// values read back unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_followSaveDis(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name followSaveDis");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index followSaveDis on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.followSaveDis);
		return 1;
	}

	/// <summary>
	/// Getter for skillMoveTargetPos. It uses PushValue rather than Push, the same call GetCurDir
	/// and GetEnemyBaseDir use for their CSPoint2D results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillMoveTargetPos(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillMoveTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillMoveTargetPos on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, o.skillMoveTargetPos);
		return 1;
	}

	/// <summary>
	/// Getter for posMoveTargetPos. Like skillMoveTargetPos, it is pushed with PushValue after the
	/// usual null and table checks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_posMoveTargetPos(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name posMoveTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index posMoveTargetPos on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, o.posMoveTargetPos);
		return 1;
	}

	/// <summary>
	/// Getter for teleportTargetPos. It is pushed with PushValue; the setter below and the
	/// SetTeleportPos method are two different ways to change the value on the C# side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teleportTargetPos(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teleportTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teleportTargetPos on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, o.teleportTargetPos);
		return 1;
	}

	/// <summary>
	/// Getter for targetHitType. It pushes the stored value with Push after the standard instance
	/// check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetHitType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetHitType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetHitType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.targetHitType);
		return 1;
	}

	/// <summary>
	/// Getter for AI. The controller object is pushed with PushObject, the same call the
	/// constructor wrapper uses to return a new unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AI(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AI on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, o.AI);
		return 1;
	}

	/// <summary>
	/// Getter for SummonCtrl. It pushes the object with PushObject and returns one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SummonCtrl(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SummonCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SummonCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, o.SummonCtrl);
		return 1;
	}

	/// <summary>
	/// Getter for BulletCtrl. It is pushed with PushObject; its setter expects an object of type
	/// MELVAREX.CSBUCBulleteCtrl in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BulletCtrl(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BulletCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BulletCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, o.BulletCtrl);
		return 1;
	}

	/// <summary>
	/// Getter for SkillInstPool. It pushes the pool object with PushObject after the usual slot-1
	/// check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillInstPool(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SkillInstPool");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillInstPool on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, o.SkillInstPool);
		return 1;
	}

	/// <summary>
	/// Getter for StateCtrl. It pushes the object with PushObject, and the setter accepts a
	/// MELVAREX.CSStateCtrl in return.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StateCtrl(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StateCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StateCtrl on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, o.StateCtrl);
		return 1;
	}

	/// <summary>
	/// Getter for MultTargetsLogic. It pushes the object with PushObject.
	/// GetMultTargetLogicMultiTarget is a separate method binding that returns an int array
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MultTargetsLogic(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MultTargetsLogic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MultTargetsLogic on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, o.MultTargetsLogic);
		return 1;
	}

	/// <summary>
	/// Getter for chessBoardIdx. It pushes the index with Push; the setter stores truncated ints,
	/// so this getter never sees a fraction written from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_chessBoardIdx(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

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
	/// Getter for targetSortingMethod. It reads the field after the standard instance check and
	/// pushes it with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetSortingMethod(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethod on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.targetSortingMethod);
		return 1;
	}

	/// <summary>
	/// Getter for targetSortingMethodParam. It is read independently of targetSortingMethod, so a
	/// script that changes both needs two separate assignments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetSortingMethodParam(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethodParam");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethodParam on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.targetSortingMethodParam);
		return 1;
	}

	/// <summary>
	/// Getter for wanderRadiusFactor. The setter stores doubles, so values such as 1.5 read back as
	/// written.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderRadiusFactor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderRadiusFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderRadiusFactor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.wanderRadiusFactor);
		return 1;
	}

	/// <summary>
	/// Getter for wanderTick. It pushes the double field with Push and returns one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderTick(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderTick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderTick on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.wanderTick);
		return 1;
	}

	/// <summary>
	/// Getter for wanderDirFactor. It uses the same slot-1 lookup and error messages as every other
	/// field getter here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderDirFactor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderDirFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderDirFactor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.wanderDirFactor);
		return 1;
	}

	/// <summary>
	/// Getter for unitType. It is read-only from Lua because Register passes null as its setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unitType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.unitType);
		return 1;
	}

	/// <summary>
	/// Getter for updateCollideFilter. It is read-only from Lua because it has no setter callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_updateCollideFilter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name updateCollideFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index updateCollideFilter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.updateCollideFilter);
		return 1;
	}

	/// <summary>
	/// Getter for beSelectTime. It is distinct from beSelectedTime, and unlike the read-only fields
	/// next to it in the table, it has a setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_beSelectTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.beSelectTime);
		return 1;
	}

	/// <summary>
	/// Getter for realSpeed, which is read-only from Lua. It uses PushValue rather than Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_realSpeed(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name realSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index realSpeed on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, o.realSpeed);
		return 1;
	}

	/// <summary>
	/// Getter for isFightUnit, which is read-only from Lua. It pushes the value with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFightUnit(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isFightUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isFightUnit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.isFightUnit);
		return 1;
	}

	/// <summary>
	/// Getter for wanderWhenReachTarget, which is read-only from Lua and has no setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wanderWhenReachTarget(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderWhenReachTarget");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderWhenReachTarget on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.wanderWhenReachTarget);
		return 1;
	}

	/// <summary>
	/// Getter for moveToTeamFrontIncludeBuilding, which is read-only from Lua and pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveToTeamFrontIncludeBuilding(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moveToTeamFrontIncludeBuilding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moveToTeamFrontIncludeBuilding on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.moveToTeamFrontIncludeBuilding);
		return 1;
	}

	/// <summary>
	/// Getter for isBuilding, which is read-only from Lua. The IsBase method binding is a separate
	/// call, not this field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isBuilding(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isBuilding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isBuilding on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.isBuilding);
		return 1;
	}

	/// <summary>
	/// Getter for skillRangeType, which is read-only from Lua and pushed after the standard
	/// instance check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillRangeType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillRangeType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillRangeType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.skillRangeType);
		return 1;
	}

	/// <summary>
	/// Getter for speed, which is read-only from Lua. It is pushed with Push, while realSpeed uses
	/// PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.speed);
		return 1;
	}

	/// <summary>
	/// Setter for teamIdx. Slot 1 holds the instance and the new value is read from slot 3, not
	/// slot 2. The value is cast to int, so 2.9 stores 2. It returns 0 because an assignment yields
	/// no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamIdx(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamIdx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamIdx on a nil value");
			}
		}

		// Writing the field directly bypasses any logic in GetTeamIdx or other unit methods; the
		// getter and GetTeamIdx may therefore be read from different sources.
		o.teamIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for bornX. It stores the slot-3 number as a double with no cast, so 3.75 stays 3.75.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bornX(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bornX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bornX on a nil value");
			}
		}

		o.bornX = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for bornY. It keeps the full double from slot 3, just as set_bornX does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bornY(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bornY");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bornY on a nil value");
			}
		}

		o.bornY = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for targetFilter. It writes the field directly from slot 3 truncated to int, while
	/// the SetTargetFilter method binding routes the same kind of value through the unit's own
	/// method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetFilter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetFilter on a nil value");
			}
		}

		o.targetFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for targetTeamFilter. It truncates toward zero, so -1.5 stores -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetTeamFilter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetTeamFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetTeamFilter on a nil value");
			}
		}

		o.targetTeamFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for moveBlockFilter. It assigns the field directly and truncates the slot-3 number to
	/// int; it does not call SetMoveBlockFilter or ChangeMoveBlockType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveBlockFilter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moveBlockFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moveBlockFilter on a nil value");
			}
		}

		o.moveBlockFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for unitFilter. It assigns the truncated slot-3 number directly; GenerateUnitFilter
	/// and SetUnitFilter are separate method bindings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unitFilter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitFilter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitFilter on a nil value");
			}
		}

		o.unitFilter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for beSelectedTime. It stores the slot-3 number truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_beSelectedTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectedTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectedTime on a nil value");
			}
		}

		o.beSelectedTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for beSelectedMax. It stores the slot-3 number truncated to int, and applies no range
	/// check here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_beSelectedMax(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectedMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectedMax on a nil value");
			}
		}

		o.beSelectedMax = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for useSkillMoveTargetPosFromLua. It reads slot 3 with GetBoolean rather than
	/// GetNumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useSkillMoveTargetPosFromLua(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useSkillMoveTargetPosFromLua");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useSkillMoveTargetPosFromLua on a nil value");
			}
		}

		o.useSkillMoveTargetPosFromLua = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for IsActive. It assigns the member from a boolean in slot 3 instead of calling the
	/// SetActive method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsActive(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsActive");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsActive on a nil value");
			}
		}

		o.IsActive = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for followSaveDis. It stores the slot-3 number as a full double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_followSaveDis(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name followSaveDis");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index followSaveDis on a nil value");
			}
		}

		o.followSaveDis = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for skillMoveTargetPos. It fetches slot 3 as a CSPoint2D through GetNetObject, so the
	/// script must pass a point object rather than two numbers. SetSkilMoveTargetPos is the method
	/// route for the same kind of value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillMoveTargetPos(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillMoveTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillMoveTargetPos on a nil value");
			}
		}

		o.skillMoveTargetPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	/// <summary>
	/// Setter for posMoveTargetPos. It expects a CSPoint2D in slot 3, whereas the
	/// SetPosMoveTargetPos method takes two separate numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_posMoveTargetPos(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name posMoveTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index posMoveTargetPos on a nil value");
			}
		}

		o.posMoveTargetPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	/// <summary>
	/// Setter for teleportTargetPos. It takes a CSPoint2D object from slot 3; SetTeleportPos takes
	/// x and y as two numbers instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teleportTargetPos(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teleportTargetPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teleportTargetPos on a nil value");
			}
		}

		o.teleportTargetPos = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPoint2D));
		return 0;
	}

	/// <summary>
	/// Setter for targetHitType. It stores the slot-3 number truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetHitType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetHitType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetHitType on a nil value");
			}
		}

		o.targetHitType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for AI. It fetches slot 3 as MELVAREX.CSAI and assigns it to the unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AI(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AI on a nil value");
			}
		}

		o.AI = (MELVAREX.CSAI)LuaScriptMgr.GetNetObject(L, 3, typeof(MELVAREX.CSAI));
		return 0;
	}

	/// <summary>
	/// Setter for SummonCtrl. It fetches slot 3 as MELVAREX.CSBUCSummonCtrl and assigns it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SummonCtrl(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SummonCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SummonCtrl on a nil value");
			}
		}

		o.SummonCtrl = (MELVAREX.CSBUCSummonCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(MELVAREX.CSBUCSummonCtrl));
		return 0;
	}

	/// <summary>
	/// Setter for BulletCtrl. The type requested from GetNetObject is MELVAREX.CSBUCBulleteCtrl,
	/// spelled exactly as it is here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BulletCtrl(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BulletCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BulletCtrl on a nil value");
			}
		}

		o.BulletCtrl = (MELVAREX.CSBUCBulleteCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(MELVAREX.CSBUCBulleteCtrl));
		return 0;
	}

	/// <summary>
	/// Setter for SkillInstPool. It fetches slot 3 as MELVAREX.CSSkillInstPool and assigns it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SkillInstPool(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SkillInstPool");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillInstPool on a nil value");
			}
		}

		o.SkillInstPool = (MELVAREX.CSSkillInstPool)LuaScriptMgr.GetNetObject(L, 3, typeof(MELVAREX.CSSkillInstPool));
		return 0;
	}

	/// <summary>
	/// Setter for StateCtrl. It fetches slot 3 as MELVAREX.CSStateCtrl and assigns it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_StateCtrl(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StateCtrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StateCtrl on a nil value");
			}
		}

		o.StateCtrl = (MELVAREX.CSStateCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(MELVAREX.CSStateCtrl));
		return 0;
	}

	/// <summary>
	/// Setter for MultTargetsLogic. It fetches slot 3 as MELVAREX.CSMultTargetsLogic; later calls
	/// to GetMultTargetLogicMultiTarget go through whatever the unit does with this member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MultTargetsLogic(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MultTargetsLogic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MultTargetsLogic on a nil value");
			}
		}

		o.MultTargetsLogic = (MELVAREX.CSMultTargetsLogic)LuaScriptMgr.GetNetObject(L, 3, typeof(MELVAREX.CSMultTargetsLogic));
		return 0;
	}

	/// <summary>
	/// Setter for chessBoardIdx. It stores the slot-3 number truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_chessBoardIdx(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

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
	/// Setter for targetSortingMethod. It stores the slot-3 number truncated to int and leaves
	/// targetSortingMethodParam unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetSortingMethod(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethod");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethod on a nil value");
			}
		}

		o.targetSortingMethod = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for targetSortingMethodParam. It stores the slot-3 number truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetSortingMethodParam(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetSortingMethodParam");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetSortingMethodParam on a nil value");
			}
		}

		o.targetSortingMethodParam = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for wanderRadiusFactor. It stores the full double, with no cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wanderRadiusFactor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderRadiusFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderRadiusFactor on a nil value");
			}
		}

		o.wanderRadiusFactor = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for wanderTick. It stores the full double, with no cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wanderTick(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderTick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderTick on a nil value");
			}
		}

		o.wanderTick = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for wanderDirFactor. It stores the full double, with no cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wanderDirFactor(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wanderDirFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wanderDirFactor on a nil value");
			}
		}

		o.wanderDirFactor = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for beSelectTime, the only setter for a field listed after wanderDirFactor. It stores
	/// the slot-3 number truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_beSelectTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MELVAREX.CSBattleUnit o = (MELVAREX.CSBattleUnit)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name beSelectTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index beSelectTime on a nil value");
			}
		}

		o.beSelectTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Wraps setCurDir. Like every method binding below, it passes the exact stack size to
	/// CheckArgsCount, counting self in slot 1, so 4 here means self plus three script arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setCurDir(IntPtr L)
	{
		// CheckArgsCount rejects calls with a different stack size, so calling with dot syntax and
		// no self, or with an extra trailing argument, fails here before anything is read.
		LuaScriptMgr.CheckArgsCount(L, 4);
		// GetNetObjectSelf fetches slot 1 by the registered type name. Unlike the field getters,
		// there is no hand-written null branch here.
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		// The third argument is truncated to int, so a script passing 1.9 delivers 1.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.setCurDir(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Wraps CastCommanderSkill. It takes self plus one number, truncated to int, and pushes no
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CastCommanderSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.CastCommanderSkill(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps Recover. It accepts only self and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Recover(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		obj.Recover();
		return 0;
	}

	/// <summary>
	/// Wraps CalcSkillMoveTargetPos. It accepts only self and returns nothing to Lua, so a script
	/// reads any outcome through the skillMoveTargetPos field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcSkillMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		obj.CalcSkillMoveTargetPos();
		return 0;
	}

	/// <summary>
	/// Wraps SetSkilMoveTargetPos, whose Lua name keeps the single-l spelling. Slot 2 must be a
	/// CSPoint2D object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkilMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		CSPoint2D arg0 = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(CSPoint2D));
		obj.SetSkilMoveTargetPos(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps JumpToGrid. It takes two numbers, both truncated to int, so (3.7, -0.2) arrives as (3,
	/// 0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int JumpToGrid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.JumpToGrid(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Wraps GetCurPosX. It pushes the double result, giving Lua one return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurPosX(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double o = obj.GetCurPosX();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetCurPosY. It works the same way as GetCurPosX, for the other coordinate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurPosY(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double o = obj.GetCurPosY();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetPosInfo. The stack must hold 3 values, but only self is read; the two placeholders
	/// are ignored. Both out values are pushed in order, so local x, y = u:GetPosInfo(0, 0)
	/// receives two results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPosInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double arg0;
		double arg1;
		obj.GetPosInfo(out arg0, out arg1);
		LuaScriptMgr.Push(L, arg0);
		LuaScriptMgr.Push(L, arg1);
		return 2;
	}

	/// <summary>
	/// Wraps GetCurDirX. It pushes a single double; GetCurDir returns both parts as a CSPoint2D
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurDirX(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double o = obj.GetCurDirX();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetCurDirY. It pushes a single double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurDirY(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double o = obj.GetCurDirY();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetCurtarget, with a lower-case t. It pushes the returned unit with PushObject and is
	/// a distinct binding from GetCurTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurtarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		MELVAREX.CSBattleUnit o = obj.GetCurtarget();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetCurtargetID. It pushes the int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurtargetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.GetCurtargetID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps OnUpdate. It passes the slot-2 number as a double without truncation and pushes
	/// nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.OnUpdate(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps GetCurTarget, with a capital T. It calls a different C# method from GetCurtarget,
	/// although both push a unit with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		MELVAREX.CSBattleUnit o = obj.GetCurTarget();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps SetActive. It reads slot 2 with GetBoolean and calls the method, unlike the IsActive
	/// setter, which assigns the member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps NeedReselectTarget. The result is an int, not a bool, and is pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NeedReselectTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.NeedReselectTarget();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps ReselectTarget. It pushes the int the method returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReselectTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.ReselectTarget();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps ReselectMultTargets. It takes four arguments in the order int, double, int, int; only
	/// the second keeps its fraction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReselectMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.ReselectMultTargets(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Wraps GetAvalidMultTargetsCount, with its Lua name spelled as shown. It pushes the int
	/// count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAvalidMultTargetsCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.GetAvalidMultTargetsCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetMultTargets. The int array is sent to Lua through PushArray as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int[] o = obj.GetMultTargets();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetMultTargetLogicMultiTarget. It also returns an int array through PushArray, from a
	/// different C# method than GetMultTargets.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMultTargetLogicMultiTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int[] o = obj.GetMultTargetLogicMultiTarget();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetCurDir. The CSPoint2D result is pushed with PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		CSPoint2D o = obj.GetCurDir();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps SetAITarget. It takes an int key and a double, in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAITarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetAITarget(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Wraps GetInt. The slot-2 key is truncated to int before lookup, so 4.5 and 4 read the same
	/// entry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetBool. It uses the same int-key truncation as GetInt and pushes a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.GetBool(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetDouble. It uses an int key and pushes a double result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetDouble(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps SetVal. It takes an int key and a double value, so the value is passed on unrounded.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetVal(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Wraps GetUnitAttr. It takes an int key and pushes a double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetUnitAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetUnitMoveMode. It takes an int argument and pushes an int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitMoveMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetUnitMoveMode(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps SetLevel. It truncates the slot-2 number to int and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetLevel(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps GetLevel. It accepts only self and pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.GetLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GenerateUnitFilter. Slot 2 must be a CSCUnitSDesc object and slot 3 a number truncated
	/// to int. The computed int is returned to Lua but not stored, unless the C# method stores it
	/// itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GenerateUnitFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		CSCUnitSDesc arg0 = (CSCUnitSDesc)LuaScriptMgr.GetNetObject(L, 2, typeof(CSCUnitSDesc));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GenerateUnitFilter(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps SetUnitFilter. It calls the method with a truncated int, rather than assigning the
	/// unitFilter field as its setter does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetUnitFilter(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps SetMoveBlockFilter. It takes one truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMoveBlockFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetMoveBlockFilter(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps SetTargetFilter. It takes one truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetTargetFilter(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps SetTargetTeamFilter. It takes one truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTargetTeamFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetTargetTeamFilter(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps ChangeMoveBlockType. It takes one truncated int and is separate from
	/// SetMoveBlockFilter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMoveBlockType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeMoveBlockType(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps ChangeTargetType. It takes one truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeTargetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeTargetType(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps ChangeAITargetFilter. It takes one truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeAITargetFilter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeAITargetFilter(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps SetObjsInfos. It needs self plus exactly seven numbers, all passed as doubles in slot
	/// order 2 through 8.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjsInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 8);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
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
	/// Wraps GetPackedPos. The stack must hold 2 values, but only self is read. The method's return
	/// value is pushed first and the out value second, so a, b = u:GetPackedPos(0) puts the return
	/// in a.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPackedPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double arg0;
		double o = obj.GetPackedPos(out arg0);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// Wraps GetPackedDir. It follows the same layout as GetPackedPos: an unused second argument,
	/// then the return value followed by the out value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPackedDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double arg0;
		double o = obj.GetPackedDir(out arg0);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// Wraps SetPosMoveTargetPos. It takes x and y as two doubles, rather than the CSPoint2D that
	/// the posMoveTargetPos setter needs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetPosMoveTargetPos(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Wraps SetRoundWanderInfos. It takes three doubles, with no truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRoundWanderInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetRoundWanderInfos(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Wraps SetCircleMoverInfos. It takes three doubles in slots 2 to 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCircleMoverInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetCircleMoverInfos(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Wraps SetTeleportPos. It takes two doubles.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTeleportPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetTeleportPos(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Wraps BeSelect. It takes one truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.BeSelect(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps DisSelect. It takes one truncated int, in the same form as BeSelect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DisSelect(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps GetBeSelectedMarkCountByResID. It takes an int id and pushes an int count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBeSelectedMarkCountByResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetBeSelectedMarkCountByResID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps AddBeSelectedMarkCountByResID. It takes two ints, both truncated toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBeSelectedMarkCountByResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddBeSelectedMarkCountByResID(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Wraps OnUnitMindCtrl. It accepts only self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUnitMindCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		obj.OnUnitMindCtrl();
		return 0;
	}

	/// <summary>
	/// Wraps BeginSkillInCSharp. It takes four ints, each truncated toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginSkillInCSharp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.BeginSkillInCSharp(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Wraps PinTableFromLua. It accepts only self and passes nothing from the Lua stack to the
	/// method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PinTableFromLua(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		obj.PinTableFromLua();
		return 0;
	}

	/// <summary>
	/// Wraps GetEnemyBaseDir. The CSPoint2D result is pushed with PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnemyBaseDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		CSPoint2D o = obj.GetEnemyBaseDir();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetTeamIdx. It calls the method rather than reading the teamIdx field that get_teamIdx
	/// returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeamIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.GetTeamIdx();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetResID. It pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.GetResID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps KeepFromDestroy. It accepts only self and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int KeepFromDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		obj.KeepFromDestroy();
		return 0;
	}

	/// <summary>
	/// Wraps GetNetID. It pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.GetNetID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps BeHealed. It accepts only self and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeHealed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		obj.BeHealed();
		return 0;
	}

	/// <summary>
	/// Wraps HealEnd. It accepts only self and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HealEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		obj.HealEnd();
		return 0;
	}

	/// <summary>
	/// Wraps CanBeHealed. It pushes a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanBeHealed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		bool o = obj.CanBeHealed();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps SetAttacker. Slot 2 must be a unit object fetched by type through GetNetObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAttacker(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		MELVAREX.CSBattleUnit arg0 = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 2, typeof(MELVAREX.CSBattleUnit));
		obj.SetAttacker(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps SetReasonCauseDeath. It takes one truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetReasonCauseDeath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetReasonCauseDeath(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps GetReasonCauseDeath. It pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReasonCauseDeath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.GetReasonCauseDeath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps SetMurderer. It takes a unit object in slot 2, but GetMurderer below returns an int
	/// rather than a unit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMurderer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		MELVAREX.CSBattleUnit arg0 = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 2, typeof(MELVAREX.CSBattleUnit));
		obj.SetMurderer(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps GetMurderer. It pushes the int the method returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMurderer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.GetMurderer();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetTempPlayerIdx. The stack needs a second value that is never read. It returns two
	/// results, the method's return value followed by the out value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTempPlayerIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0;
		int o = obj.GetTempPlayerIdx(out arg0);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// Wraps PushTempPlayerIdx. It takes three ints, each truncated toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushTempPlayerIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.PushTempPlayerIdx(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Wraps RemoveTempPlayerIdx. It takes one truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveTempPlayerIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveTempPlayerIdx(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps SetNeutralUnitInfoID. It takes one truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNeutralUnitInfoID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetNeutralUnitInfoID(arg0);
		return 0;
	}

	/// <summary>
	/// Wraps GetNeutralUnitInfo. The CSCNeutralUnitDesc result is pushed with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNeutralUnitInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		CSCNeutralUnitDesc o = obj.GetNeutralUnitInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps GetSummonSkillID. It pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummonSkillID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int o = obj.GetSummonSkillID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps SetSummonOwner. It takes two truncated ints, not a unit object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSummonOwner(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetSummonOwner(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Wraps GetSummonOwner. The second stack value is never read. The unit is pushed with
	/// PushObject, then the bool out value, so Lua receives two results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummonOwner(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		bool arg0;
		MELVAREX.CSBattleUnit o = obj.GetSummonOwner(out arg0);
		LuaScriptMgr.PushObject(L, o);
		LuaScriptMgr.Push(L, arg0);
		return 2;
	}

	/// <summary>
	/// Wraps IsSummonUnit. It pushes a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSummonUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		bool o = obj.IsSummonUnit();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Wraps IsBase. It pushes a boolean and is separate from the isBuilding field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBase(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MELVAREX.CSBattleUnit obj = (MELVAREX.CSBattleUnit)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSBattleUnit");
		bool o = obj.IsBase();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Set to typeof(MELVAREX.CSBattleUnit) when the class is initialized and only read by
	/// GetClassType.
	/// </summary>
	private static Type classType = typeof(MELVAREX.CSBattleUnit);
}
