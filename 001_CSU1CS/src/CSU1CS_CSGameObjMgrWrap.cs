/*
 * Binds the C# type CSU1CS.CSGameObjMgr to Lua so scripts can create managers, call their methods
 * and read or assign their fields. Register builds one table that maps Lua names to static
 * callbacks and one table of field getter and setter pairs, then passes both to
 * LuaScriptMgr.RegisterLib. Each callback reads its arguments from the Lua stack at L, converts
 * them to .NET values, calls the matching member and pushes any result back. Instance calls and
 * field accessors take the manager from stack slot 1, setters read the new value from slot 3, and
 * static calls start their own arguments at slot 1.
 */
using System;
using LuaInterface;

/// <summary>
/// All members are static apart from the empty constructor, so the class only groups callbacks and
/// never carries per-instance state.
/// </summary>
public class CSU1CS_CSGameObjMgrWrap
{
    public CSU1CS_CSGameObjMgrWrap()
    {
    }

    /// <summary>
    /// Must run before any Lua code uses CSU1CS.CSGameObjMgr, because the Lua side can reach only
    /// the names listed here.
    /// </summary>
    public static void Register(IntPtr L)
	{
        // Each entry binds the quoted Lua name to the static callback beside it. "New" maps to
        // _CreateCSU1CS_CSGameObjMgr, so Lua builds a manager with CSU1CS.CSGameObjMgr.New(a, b,
        // c, d). The names must keep the exact spellings of the C# members they forward to.
        LuaMethod[] regs = new LuaMethod[] 
        { 
			new LuaMethod("PlayerhasRune", PlayerhasRune),
			new LuaMethod("AddPlayerClientPoint", AddPlayerClientPoint),
			new LuaMethod("SetPlayerHeroSkillCount", SetPlayerHeroSkillCount),
			new LuaMethod("GetPlayerHeroSkillCount", GetPlayerHeroSkillCount),
			new LuaMethod("GetPlayerAttrLuaData", GetPlayerAttrLuaData),
			new LuaMethod("GetMapMemIndex", GetMapMemIndex),
			new LuaMethod("SetPlayerGameDBmodifier", SetPlayerGameDBmodifier),
			new LuaMethod("GetPlayerGameDBModifier", GetPlayerGameDBModifier),
			new LuaMethod("GetPlayerMiscVal", GetPlayerMiscVal),
			new LuaMethod("GetUnitSDescFromPlayerDBModifier", GetUnitSDescFromPlayerDBModifier),
			new LuaMethod("GetBuffSDescDescFromPlayerDBModifier", GetBuffSDescDescFromPlayerDBModifier),
			new LuaMethod("GetSkillStageDescFromPlayerDBModifier", GetSkillStageDescFromPlayerDBModifier),
			new LuaMethod("GetSummonUnitSDescFromPlayerDBModifier", GetSummonUnitSDescFromPlayerDBModifier),
			new LuaMethod("GetSkillSDescFromPlayerDBModifier", GetSkillSDescFromPlayerDBModifier),
			new LuaMethod("AddTargetToBlackList", AddTargetToBlackList),
			new LuaMethod("IsTargetInBlackList", IsTargetInBlackList),
			new LuaMethod("CreateInst", CreateInst),
			new LuaMethod("GetInst", GetInst),
			new LuaMethod("DestroyInst", DestroyInst),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("AddUnit", AddUnit),
			new LuaMethod("OnBornDelayFinish", OnBornDelayFinish),
			new LuaMethod("RemoveUnit", RemoveUnit),
			new LuaMethod("UpdateUnits", UpdateUnits),
			new LuaMethod("UpdateUnitsAI", UpdateUnitsAI),
			new LuaMethod("UpdateUnitsSkill", UpdateUnitsSkill),
			new LuaMethod("UpdateUnitsBuff", UpdateUnitsBuff),
			new LuaMethod("UpdateUnitsTargetLogic", UpdateUnitsTargetLogic),
			new LuaMethod("UpdateSpellField", UpdateSpellField),
			new LuaMethod("GetUnitByID", GetUnitByID),
			new LuaMethod("GetTeamFrontUnit", GetTeamFrontUnit),
			new LuaMethod("GetTeamFrontBuildings", GetTeamFrontBuildings),
			new LuaMethod("GetUnitCount", GetUnitCount),
			new LuaMethod("SetUnitAITarget", SetUnitAITarget),
			new LuaMethod("UnitReselectTarget", UnitReselectTarget),
			new LuaMethod("UnitReselectMultTargets", UnitReselectMultTargets),
			new LuaMethod("UnitGetMultTargets", UnitGetMultTargets),
			new LuaMethod("IsTeamFrontUnit", IsTeamFrontUnit),
			new LuaMethod("SetUnitSkillMoveTargetPos", SetUnitSkillMoveTargetPos),
			new LuaMethod("CalcDmgEffMods", CalcDmgEffMods),
			new LuaMethod("CalcBeDmgEffMods", CalcBeDmgEffMods),
			new LuaMethod("HasUnitsInBattleByResID", HasUnitsInBattleByResID),
			new LuaMethod("New", _CreateCSU1CS_CSGameObjMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a getter with a setter. raseID, randomSeed and csLog get null as
		// their setter, so Lua can read those three but has no callback through which to assign
		// them.
		LuaField[] fields = new LuaField[] 
		{
			new LuaField("luaAITemplates", get_luaAITemplates, set_luaAITemplates),
			new LuaField("luaSkillEffects", get_luaSkillEffects, set_luaSkillEffects),
			new LuaField("luaBuffEffectsTrigger", get_luaBuffEffectsTrigger, set_luaBuffEffectsTrigger),
			new LuaField("luaBuffEffectsRemove", get_luaBuffEffectsRemove, set_luaBuffEffectsRemove),
			new LuaField("targetsBlackList", get_targetsBlackList, set_targetsBlackList),
			new LuaField("teamFrontUnits", get_teamFrontUnits, set_teamFrontUnits),
			new LuaField("teamFrontFightUnits", get_teamFrontFightUnits, set_teamFrontFightUnits),
			new LuaField("teamFrontBuildings", get_teamFrontBuildings, set_teamFrontBuildings),
			new LuaField("teamFrontGroundUnits", get_teamFrontGroundUnits, set_teamFrontGroundUnits),
			new LuaField("teamFrontAirUnits", get_teamFrontAirUnits, set_teamFrontAirUnits),
			new LuaField("pathFinder", get_pathFinder, set_pathFinder),
			new LuaField("cellpartition", get_cellpartition, set_cellpartition),
			new LuaField("bAliveNeutral", get_bAliveNeutral, set_bAliveNeutral),
			new LuaField("EventTrigger", get_EventTrigger, set_EventTrigger),
			new LuaField("playerLuaData", get_playerLuaData, set_playerLuaData),
			new LuaField("SpellFieldMgr", get_SpellFieldMgr, set_SpellFieldMgr),
			new LuaField("IsCrashed", get_IsCrashed, set_IsCrashed),
			new LuaField("battleLuaData", get_battleLuaData, set_battleLuaData),
			new LuaField("raseID", get_raseID, null),
			new LuaField("randomSeed", get_randomSeed, null),
			new LuaField("csLog", get_csLog, null),
		};

		// The dotted name registered here is the same string every instance callback below passes
		// to GetNetObjectSelf when it fetches the manager from slot 1.
		LuaScriptMgr.RegisterLib(L, "CSU1CS.CSGameObjMgr", typeof(CSU1CS.CSGameObjMgr), regs, fields, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback lets native Lua call this static method on ahead-of-time compiled
	/// runtimes, and every callback in this class carries it. Each callback returns the number of
	/// values it left on the Lua stack as results. This one backs New and accepts exactly four
	/// numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSU1CS_CSGameObjMgr(IntPtr L)
	{
		// New has no self object, so the stack height equals the number of arguments passed from
		// Lua.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 4)
		{
			// Each argument is cast from double to int, which drops any fraction toward zero. For
			// example, 3.9 becomes 3 and -3.9 becomes -3.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			CSU1CS.CSGameObjMgr obj = new CSU1CS.CSGameObjMgr(arg0,arg1,arg2,arg3);
			// Pushes the new manager to Lua and returns 1 to report one result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any other argument count, such as zero or five, raises a Lua error that carries this
			// message.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSU1CS.CSGameObjMgr.New");
		}

		// Reached only if luaL_error returns to this method, and reports no results.
		return 0;
	}

	/// <summary>
	/// Pushes the System.Type held in classType, so Lua can get the bound type without naming it
	/// again.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Field getters all follow this shape: slot 1 holds the object being indexed. When
	/// GetLuaObject yields null, the cast keeps it null and the branch below reports an error. An
	/// object of some other type would make the cast throw instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaAITemplates(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			// The message depends on what slot 1 holds. A plain Lua table gets the unknown-member
			// message, and nil or any other value is reported as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaAITemplates");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaAITemplates on a nil value");
			}
		}

		// Push chooses the conversion from the runtime value, and here that value is the delegate
		// stored in the field.
		LuaScriptMgr.Push(L, obj.luaAITemplates);
		return 1;
	}

	/// <summary>
	/// Same checks as get_luaAITemplates, and returns the skill-effect delegate through Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaSkillEffects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaSkillEffects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaSkillEffects on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.luaSkillEffects);
		return 1;
	}

	/// <summary>
	/// Same checks as the other getters, and returns the delegate that set_luaBuffEffectsTrigger
	/// stores.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaBuffEffectsTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaBuffEffectsTrigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaBuffEffectsTrigger on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.luaBuffEffectsTrigger);
		return 1;
	}

	/// <summary>
	/// Same checks as the other getters, and returns the delegate that set_luaBuffEffectsRemove
	/// stores.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaBuffEffectsRemove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaBuffEffectsRemove");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaBuffEffectsRemove on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.luaBuffEffectsRemove);
		return 1;
	}

	/// <summary>
	/// The blacklist is a Dictionary&lt;int, List&lt;int&gt;&gt;, so it goes through PushObject as
	/// a .NET object rather than through the array or primitive push methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetsBlackList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetsBlackList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetsBlackList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.targetsBlackList);
		return 1;
	}

	/// <summary>
	/// PushArray converts the int[] field into a Lua-side array value. The four teamFront getters
	/// that follow use the same call for their own int arrays.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamFrontUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamFrontUnits");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamFrontUnits on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.teamFrontUnits);
		return 1;
	}

	/// <summary>
	/// Returns the teamFrontFightUnits int array through PushArray, with the same null checks as
	/// above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamFrontFightUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamFrontFightUnits");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamFrontFightUnits on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.teamFrontFightUnits);
		return 1;
	}

	/// <summary>
	/// Returns the teamFrontBuildings int array, which set_teamFrontBuildings fills from a Lua
	/// table of numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamFrontBuildings(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamFrontBuildings");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamFrontBuildings on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.teamFrontBuildings);
		return 1;
	}

	/// <summary>
	/// Returns the teamFrontGroundUnits int array through PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamFrontGroundUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamFrontGroundUnits");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamFrontGroundUnits on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.teamFrontGroundUnits);
		return 1;
	}

	/// <summary>
	/// Returns the teamFrontAirUnits int array through PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_teamFrontAirUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamFrontAirUnits");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamFrontAirUnits on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.teamFrontAirUnits);
		return 1;
	}

	/// <summary>
	/// Hands the pathFinder object to Lua through PushObject. Assigning it goes through
	/// set_pathFinder, which expects a CSU1CS.PathFinder.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pathFinder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pathFinder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pathFinder on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.pathFinder);
		return 1;
	}

	/// <summary>
	/// Returns the cellpartition object, whose declared type is CSU1CS.CellPatition as the setter's
	/// cast shows.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellpartition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellpartition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellpartition on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.cellpartition);
		return 1;
	}

	/// <summary>
	/// bAliveNeutral is pushed as a Lua boolean, and its setter reads it back with GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bAliveNeutral(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bAliveNeutral");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bAliveNeutral on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bAliveNeutral);
		return 1;
	}

	/// <summary>
	/// Returns the CSBUCEventTrigger object held in EventTrigger through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EventTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EventTrigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EventTrigger on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.EventTrigger);
		return 1;
	}

	/// <summary>
	/// playerLuaData is an array of CSPlayerAttrLuaData. PushArray sends it as a whole, and
	/// GetPlayerAttrLuaData is a separate route to a single entry by int argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playerLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerLuaData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerLuaData on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.playerLuaData);
		return 1;
	}

	/// <summary>
	/// Returns the CSSpellFieldMgr object held in SpellFieldMgr through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SpellFieldMgr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SpellFieldMgr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SpellFieldMgr on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.SpellFieldMgr);
		return 1;
	}

	/// <summary>
	/// IsCrashed is pushed as a boolean and can be written back from Lua through set_IsCrashed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsCrashed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsCrashed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsCrashed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsCrashed);
		return 1;
	}

	/// <summary>
	/// Returns the CSBattleLuaData object held in battleLuaData through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_battleLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name battleLuaData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index battleLuaData on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.battleLuaData);
		return 1;
	}

	/// <summary>
	/// raseID is read-only from Lua because Register gives it no setter. Its value goes through
	/// Push, with the conversion chosen at runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_raseID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name raseID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index raseID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.raseID);
		return 1;
	}

	/// <summary>
	/// randomSeed is read-only from Lua in the same way. Lua can read the value but has no bound
	/// callback to replace it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_randomSeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name randomSeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index randomSeed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.randomSeed);
		return 1;
	}

	/// <summary>
	/// csLog is read-only from Lua and is pushed as a .NET object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_csLog(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name csLog");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index csLog on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.csLog);
		return 1;
	}

	/// <summary>
	/// Setters follow the assignment convention: slot 1 is the object, slot 2 the field name (not
	/// read here) and slot 3 the new value. This one accepts either an existing
	/// CSharpAITemplatesHelper delegate or a plain Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaAITemplates(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaAITemplates");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaAITemplates on a nil value");
			}
		}

		// The branch is chosen by the Lua type in slot 3. A Lua function gets wrapped in a C#
		// lambda, and anything else is converted by GetNetObject as a ready-made delegate.
		LuaTypes funcId3 = LuaDLL.lua_type_32(L, 3);

		if (funcId3 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.luaAITemplates = (CSU1CS.CSharpAITemplatesHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSharpAITemplatesHelper));
		}
		else
		{
			// ToLuaFunction keeps a reference to the Lua function, so the lambda can still call it
			// after this setter has returned.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The lambda captures L and func. Each call pushes both parameters, runs the function
			// in protected mode with two arguments, and returns the first result cast to bool, so
			// the Lua function must return a boolean as its first value.
			obj.luaAITemplates = (param0, param1) =>
			{
				// BeginPCall returns the stack base, and that same top goes to PCall, PopValues
				// and EndPCall so all three count from one point. For example, if the function
				// returns true and 5, objs3 holds both values and only objs3[0] (true) is used.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				object[] objs3 = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs3[0];
			};
		}

		return 0;
	}

	/// <summary>
	/// Same two-way conversion as set_luaAITemplates, with CSharpSkillEffectHelper as the target
	/// delegate type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaSkillEffects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaSkillEffects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaSkillEffects on a nil value");
			}
		}

		LuaTypes funcId3 = LuaDLL.lua_type_32(L, 3);

		if (funcId3 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.luaSkillEffects = (CSU1CS.CSharpSkillEffectHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSharpSkillEffectHelper));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.luaSkillEffects = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				object[] objs3 = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs3[0];
			};
		}

		return 0;
	}

	/// <summary>
	/// Same two-way conversion, storing a CSharpBuffEffectTriggerHelper. A wrapped Lua function
	/// must again return a boolean first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaBuffEffectsTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaBuffEffectsTrigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaBuffEffectsTrigger on a nil value");
			}
		}

		LuaTypes funcId3 = LuaDLL.lua_type_32(L, 3);

		if (funcId3 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.luaBuffEffectsTrigger = (CSU1CS.CSharpBuffEffectTriggerHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSharpBuffEffectTriggerHelper));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.luaBuffEffectsTrigger = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				object[] objs3 = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs3[0];
			};
		}

		return 0;
	}

	/// <summary>
	/// Same two-way conversion, storing a CSharpBuffEffectRemoveHelper built either from a .NET
	/// delegate or from a Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaBuffEffectsRemove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaBuffEffectsRemove");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaBuffEffectsRemove on a nil value");
			}
		}

		LuaTypes funcId3 = LuaDLL.lua_type_32(L, 3);

		if (funcId3 != LuaTypes.LUA_TFUNCTION)
		{
			 obj.luaBuffEffectsRemove = (CSU1CS.CSharpBuffEffectRemoveHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSharpBuffEffectRemoveHelper));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.luaBuffEffectsRemove = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				object[] objs3 = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs3[0];
			};
		}

		return 0;
	}

	/// <summary>
	/// Slot 3 is converted by GetNetObject to the exact Dictionary&lt;int, List&lt;int&gt;&gt;
	/// type, and the manager keeps a reference to that dictionary. There is no function branch here
	/// because the field is not a delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetsBlackList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetsBlackList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetsBlackList on a nil value");
			}
		}

		obj.targetsBlackList = (System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<System.Int32>>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<System.Int32, System.Collections.Generic.List<System.Int32>>));
		return 0;
	}

	/// <summary>
	/// GetArrayNumber&lt;int&gt; reads slot 3 as a numeric array, so an assignment replaces the
	/// whole teamFrontUnits array rather than editing single entries.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamFrontUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamFrontUnits");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamFrontUnits on a nil value");
			}
		}

		obj.teamFrontUnits = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces teamFrontFightUnits with an int array read from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamFrontFightUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamFrontFightUnits");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamFrontFightUnits on a nil value");
			}
		}

		obj.teamFrontFightUnits = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces teamFrontBuildings with an int array read from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamFrontBuildings(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamFrontBuildings");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamFrontBuildings on a nil value");
			}
		}

		obj.teamFrontBuildings = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces teamFrontGroundUnits with an int array read from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamFrontGroundUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamFrontGroundUnits");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamFrontGroundUnits on a nil value");
			}
		}

		obj.teamFrontGroundUnits = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	/// <summary>
	/// Replaces teamFrontAirUnits with an int array read from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_teamFrontAirUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name teamFrontAirUnits");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index teamFrontAirUnits on a nil value");
			}
		}

		obj.teamFrontAirUnits = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSU1CS.PathFinder through GetNetObject before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pathFinder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pathFinder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pathFinder on a nil value");
			}
		}

		obj.pathFinder = (CSU1CS.PathFinder)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.PathFinder));
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSU1CS.CellPatition before it is stored in cellpartition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellpartition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cellpartition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cellpartition on a nil value");
			}
		}

		obj.cellpartition = (CSU1CS.CellPatition)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CellPatition));
		return 0;
	}

	/// <summary>
	/// GetBoolean reads slot 3 as a Lua boolean for bAliveNeutral.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bAliveNeutral(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bAliveNeutral");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bAliveNeutral on a nil value");
			}
		}

		obj.bAliveNeutral = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSU1CS.CSBUCEventTrigger before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EventTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EventTrigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EventTrigger on a nil value");
			}
		}

		obj.EventTrigger = (CSU1CS.CSBUCEventTrigger)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSBUCEventTrigger));
		return 0;
	}

	/// <summary>
	/// GetArrayObject reads slot 3 as an array of CSPlayerAttrLuaData and replaces the whole
	/// playerLuaData array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playerLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerLuaData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerLuaData on a nil value");
			}
		}

		obj.playerLuaData = LuaScriptMgr.GetArrayObject<CSU1CS.CSPlayerAttrLuaData>(L, 3);
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSU1CS.CSSpellFieldMgr before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SpellFieldMgr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SpellFieldMgr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SpellFieldMgr on a nil value");
			}
		}

		obj.SpellFieldMgr = (CSU1CS.CSSpellFieldMgr)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSSpellFieldMgr));
		return 0;
	}

	/// <summary>
	/// GetBoolean reads the new IsCrashed flag from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsCrashed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsCrashed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsCrashed on a nil value");
			}
		}

		obj.IsCrashed = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Slot 3 must convert to CSU1CS.CSBattleLuaData before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_battleLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name battleLuaData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index battleLuaData on a nil value");
			}
		}

		obj.battleLuaData = (CSU1CS.CSBattleLuaData)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSBattleLuaData));
		return 0;
	}

	/// <summary>
	/// Instance methods count the manager itself in CheckArgsCount, so 3 here means the manager
	/// plus two numbers, which suits a Lua colon call such as mgr:PlayerhasRune(a, b).
	/// GetNetObjectSelf takes the manager from slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerhasRune(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.PlayerhasRune(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Expects four slots: the manager, one int, and two numbers that stay doubles at full
	/// precision. Nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPlayerClientPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.AddPlayerClientPoint(arg0,arg1,arg2);
		return 0;
	}

	/// <summary>
	/// Three ints follow the manager, each with its fraction dropped. Nothing is returned, so the
	/// callback reports 0 results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlayerHeroSkillCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.SetPlayerHeroSkillCount(arg0,arg1,arg2);
		return 0;
	}

	/// <summary>
	/// Takes two ints and pushes back the int count from the manager. Its arguments match the first
	/// two of SetPlayerHeroSkillCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerHeroSkillCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetPlayerHeroSkillCount(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes one int and returns a single CSPlayerAttrLuaData object through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerAttrLuaData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSPlayerAttrLuaData o = obj.GetPlayerAttrLuaData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Only the manager is passed, so exactly one stack slot is allowed. The int result goes back
	/// through Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMapMemIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int o = obj.GetMapMemIndex();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 3 must convert to CSPlayerGameDBModifier. The Lua name keeps the lowercase "m" of the
	/// C# method, unlike the getter below, and a caller must use each spelling exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlayerGameDBmodifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSPlayerGameDBModifier arg1 = (CSU1CS.CSPlayerGameDBModifier)LuaScriptMgr.GetNetObject(L, 3, typeof(CSU1CS.CSPlayerGameDBModifier));
		obj.SetPlayerGameDBmodifier(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Takes one int and returns the CSPlayerGameDBModifier object through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerGameDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSPlayerGameDBModifier o = obj.GetPlayerGameDBModifier(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes two ints and pushes the double result unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerMiscVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		double o = obj.GetPlayerMiscVal(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Five callbacks from here share one shape: the manager plus two ints in, one description
	/// object out through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitSDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSCUnitSDesc o = obj.GetUnitSDescFromPlayerDBModifier(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape, and returns a CSCBuffSDesc object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuffSDescDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSCBuffSDesc o = obj.GetBuffSDescDescFromPlayerDBModifier(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape, and returns a CSCSkillStageDesc object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillStageDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSCSkillStageDesc o = obj.GetSkillStageDescFromPlayerDBModifier(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape, and returns a CSCSummonUnitSDesc object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSummonUnitSDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSCSummonUnitSDesc o = obj.GetSummonUnitSDescFromPlayerDBModifier(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same shape, and returns a CSCSkillSDesc object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillSDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSCSkillSDesc o = obj.GetSkillSDescFromPlayerDBModifier(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// The first argument is kept as a double without truncation, and the second is cast to int.
	/// Nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTargetToBlackList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddTargetToBlackList(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Reads the same double-then-int pair as AddTargetToBlackList, so a pair added there can be
	/// tested here unchanged. Pushes a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTargetInBlackList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.IsTargetInBlackList(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// A static method, so there is no self slot and its five arguments occupy slots 1 to 5. Slot 4
	/// may hold a Lua function or a CSharpAITemplatesHelper delegate, and is converted the same way
	/// set_luaAITemplates converts its value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateInst(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSU1CS.CSharpAITemplatesHelper arg3 = null;
		LuaTypes funcType4 = LuaDLL.lua_type_32(L, 4);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			 arg3 = (CSU1CS.CSharpAITemplatesHelper)LuaScriptMgr.GetNetObject(L, 4, typeof(CSU1CS.CSharpAITemplatesHelper));
		}
		else
		{
			// GetLuaFunction obtains the function reference here, and the wrapping lambda calls it
			// exactly as the setter lambdas do.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg3 = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				object[] objs3 = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs3[0];
			};
		}

		// Slot 5 is read only after slot 4 has been converted. The five values then go, in slot
		// order, to the static CreateInst.
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		CSU1CS.CSGameObjMgr o = CSU1CS.CSGameObjMgr.CreateInst(arg0,arg1,arg2,arg3,arg4);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// A static lookup with one int at slot 1. The manager it finds is pushed through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInst(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		CSU1CS.CSGameObjMgr o = CSU1CS.CSGameObjMgr.GetInst(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Static, with two ints at slots 1 and 2 and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyInst(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSGameObjMgr.DestroyInst(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// CheckArgsCount(L, 0) requires a call with no arguments at all, so a colon call on a manager
	/// would pass one value and fail the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		CSU1CS.CSGameObjMgr.OnGameRestart();
		return 0;
	}

	/// <summary>
	/// Expects 24 slots: the manager plus 23 arguments, where slot n feeds arg(n-2), so slot 11
	/// feeds arg9. Slots 11 and 15 to 17 are read as booleans, slots 4 to 10 and 20 stay doubles,
	/// and the rest are cast to int. The created CSBattleUnit is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 24);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		double arg3 = LuaScriptMgr.GetNumber(L, 5);
		double arg4 = LuaScriptMgr.GetNumber(L, 6);
		double arg5 = LuaScriptMgr.GetNumber(L, 7);
		double arg6 = LuaScriptMgr.GetNumber(L, 8);
		double arg7 = LuaScriptMgr.GetNumber(L, 9);
		double arg8 = LuaScriptMgr.GetNumber(L, 10);
		bool arg9 = LuaScriptMgr.GetBoolean(L, 11);
		int arg10 = (int)LuaScriptMgr.GetNumber(L, 12);
		int arg11 = (int)LuaScriptMgr.GetNumber(L, 13);
		int arg12 = (int)LuaScriptMgr.GetNumber(L, 14);
		bool arg13 = LuaScriptMgr.GetBoolean(L, 15);
		bool arg14 = LuaScriptMgr.GetBoolean(L, 16);
		bool arg15 = LuaScriptMgr.GetBoolean(L, 17);
		int arg16 = (int)LuaScriptMgr.GetNumber(L, 18);
		int arg17 = (int)LuaScriptMgr.GetNumber(L, 19);
		double arg18 = LuaScriptMgr.GetNumber(L, 20);
		int arg19 = (int)LuaScriptMgr.GetNumber(L, 21);
		int arg20 = (int)LuaScriptMgr.GetNumber(L, 22);
		int arg21 = (int)LuaScriptMgr.GetNumber(L, 23);
		int arg22 = (int)LuaScriptMgr.GetNumber(L, 24);
		CSU1CS.CSBattleUnit o = obj.AddUnit(arg0,arg1,arg2,arg3,arg4,arg5,arg6,arg7,arg8,arg9,arg10,arg11,arg12,arg13,arg14,arg15,arg16,arg17,arg18,arg19,arg20,arg21,arg22);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes one int after the manager and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBornDelayFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnBornDelayFinish(arg0);
		return 0;
	}

	/// <summary>
	/// Takes one int after the manager and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveUnit(arg0);
		return 0;
	}

	/// <summary>
	/// The update callbacks from here to UpdateSpellField each pass one double from slot 2
	/// unchanged. Calling order among them is left to the Lua caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnits(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnits(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards one double to UpdateUnitsAI.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnitsAI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsAI(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards one double to UpdateUnitsSkill.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnitsSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsSkill(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards one double to UpdateUnitsBuff.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnitsBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsBuff(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards one double to UpdateUnitsTargetLogic.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateUnitsTargetLogic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsTargetLogic(arg0);
		return 0;
	}

	/// <summary>
	/// Forwards one double to UpdateSpellField on the manager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSpellField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateSpellField(arg0);
		return 0;
	}

	/// <summary>
	/// Takes one int and pushes the CSBattleUnit that GetUnitByID returns through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSBattleUnit o = obj.GetUnitByID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes two ints and pushes a single CSBattleUnit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeamFrontUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSU1CS.CSBattleUnit o = obj.GetTeamFrontUnit(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes one int and pushes the one CSBattleUnit that GetTeamFrontBuildings returns, not an
	/// array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeamFrontBuildings(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSU1CS.CSBattleUnit o = obj.GetTeamFrontBuildings(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Only the manager is passed, and the int count goes back through Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnitCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int o = obj.GetUnitCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads two ints followed by a double that keeps its fraction. Nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitAITarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetUnitAITarget(arg0,arg1,arg2);
		return 0;
	}

	/// <summary>
	/// Takes one int and pushes the int result of UnitReselectTarget.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitReselectTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.UnitReselectTarget(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Expects six slots: the manager, two ints, a double at slot 4, and two more ints at slots 5
	/// and 6. Nothing is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitReselectMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		obj.UnitReselectMultTargets(arg0,arg1,arg2,arg3,arg4);
		return 0;
	}

	/// <summary>
	/// Takes one int and sends the int[] result through PushArray, the same way the teamFront
	/// getters return their arrays.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnitGetMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int[] o = obj.UnitGetMultTargets(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Takes one int and pushes the boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTeamFrontUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsTeamFrontUnit(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads an int followed by two doubles that are passed without truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitSkillMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetUnitSkillMoveTargetPos(arg0,arg1,arg2);
		return 0;
	}

	/// <summary>
	/// Three ints are truncated and passed in, and the double result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcDmgEffMods(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		double o = obj.CalcDmgEffMods(arg0,arg1,arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Like CalcDmgEffMods but with four int arguments, so five stack slots in all.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalcBeDmgEffMods(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		double o = obj.CalcBeDmgEffMods(arg0,arg1,arg2,arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes one int and pushes the boolean result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasUnitsInBattleByResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSU1CS.CSGameObjMgr obj = (CSU1CS.CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSU1CS.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.HasUnitsInBattleByResID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Set once when the class is initialized, and read by GetClassType.
	/// </summary>
	static Type classType = typeof(CSU1CS.CSGameObjMgr);
}
