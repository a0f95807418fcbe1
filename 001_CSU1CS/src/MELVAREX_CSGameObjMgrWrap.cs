/*
 * Exposes the MELVAREX.CSGameObjMgr battle manager to Lua through LuaInterface callbacks. Register
 * builds one table of method callbacks and one of field accessors and passes both to
 * LuaScriptMgr.RegisterLib. Each callback reads its arguments from fixed Lua stack slots, converts
 * them, forwards them to the manager, pushes at most one result and returns how many it pushed.
 * Instance methods and field accessors take the manager from slot 1, while New, CreateInst,
 * GetInst, DestroyInst and OnGameRestart take their arguments from slot 1 onward with no self. The
 * four delegate-typed fields and CreateInst accept either a CLR delegate or a Lua function, which
 * is wrapped in a closure that calls back into Lua.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using MELVAREX;

/// <summary>
/// Keeps no instance state; every callback is static and works only on the Lua state L it receives,
/// plus the static classType.
/// </summary>
public class MELVAREX_CSGameObjMgrWrap
{
	/// <summary>
	/// Sets nothing; no callback reads or needs an instance of this class.
	/// </summary>
	public MELVAREX_CSGameObjMgrWrap()
	{
	}

	/// <summary>
	/// Registers the methods and fields below under the global name "MELVAREX.CSGameObjMgr".
	/// Fields whose setter is null are read-only from Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua uses with the callback that serves it. The names must be
		// spelled exactly as written here, including the mixed casing of SetPlayerGameDBmodifier
		// and GetPlayerGameDBModifier. New maps to _CreateMELVAREX_CSGameObjMgr and GetClassType
		// maps to the cached type, while every other name maps to a wrapper of the same name.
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
			new LuaMethod("AddUnitToChessBoard", AddUnitToChessBoard),
			new LuaMethod("RemoveUnitFromChessBoard", RemoveUnitFromChessBoard),
			new LuaMethod("GetBuffSDescDescFromPlayerDBModifier", GetBuffSDescDescFromPlayerDBModifier),
			new LuaMethod("GetSkillStageDescFromPlayerDBModifier", GetSkillStageDescFromPlayerDBModifier),
			new LuaMethod("GetSummonUnitSDescFromPlayerDBModifier", GetSummonUnitSDescFromPlayerDBModifier),
			new LuaMethod("GetSkillSDescFromPlayerDBModifier", GetSkillSDescFromPlayerDBModifier),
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
			new LuaMethod("New", _CreateMELVAREX_CSGameObjMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each getter receives the manager at slot 1 and pushes one value. Each setter reads the
		// new value from slot 3. The last three entries are the read-only ones.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("luaAITemplates", get_luaAITemplates, set_luaAITemplates),
			new LuaField("luaSkillEffects", get_luaSkillEffects, set_luaSkillEffects),
			new LuaField("luaBuffEffectsTrigger", get_luaBuffEffectsTrigger, set_luaBuffEffectsTrigger),
			new LuaField("luaBuffEffectsRemove", get_luaBuffEffectsRemove, set_luaBuffEffectsRemove),
			new LuaField("gggPathFinder", get_gggPathFinder, set_gggPathFinder),
			new LuaField("rand", get_rand, set_rand),
			new LuaField("teamFrontUnits", get_teamFrontUnits, set_teamFrontUnits),
			new LuaField("teamFrontFightUnits", get_teamFrontFightUnits, set_teamFrontFightUnits),
			new LuaField("teamFrontBuildings", get_teamFrontBuildings, set_teamFrontBuildings),
			new LuaField("teamFrontGroundUnits", get_teamFrontGroundUnits, set_teamFrontGroundUnits),
			new LuaField("teamFrontAirUnits", get_teamFrontAirUnits, set_teamFrontAirUnits),
			new LuaField("unitsInChessBoardDict", get_unitsInChessBoardDict, set_unitsInChessBoardDict),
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

		// RegisterLib receives the Lua-visible name, the CLR type, both tables and typeof(object)
		// as the base type. The type passed here is the same one that classType holds for
		// GetClassType.
		LuaScriptMgr.RegisterLib(L, "MELVAREX.CSGameObjMgr", typeof(CSGameObjMgr), regs, fields, typeof(object));
	}

	/// <summary>
	/// The attribute marks this static method as a LuaCSFunction callback that native Lua code can
	/// invoke. Every callback in the class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateMELVAREX_CSGameObjMgr(IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which for a freshly called C
		// function equals its argument count.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the four-argument form is accepted; three or five values go to the error branch.
		// Arguments start at slot 1 with no self slot. Call it as MELVAREX.CSGameObjMgr.New(a, b,
		// c, d), because colon syntax would add the class table as a fifth value.
		if (count == 4)
		{
			// GetNumber yields a double, and the (int) cast truncates toward zero, so 4.9 becomes
			// 4 and -4.9 becomes -4. The same conversion applies to every int argument in this
			// class.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			CSGameObjMgr obj = new CSGameObjMgr(arg0, arg1, arg2, arg3);
			// Returning 1 tells Lua that the single pushed manager is the call's result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error carrying this message, so the Lua caller sees a failed
			// call rather than a nil result.
			LuaDLL.luaL_error(L, "invalid arguments to method: MELVAREX.CSGameObjMgr.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// No arguments are read, and any that are passed are ignored. The pushed value is the
		// CSGameObjMgr Type held in classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaAITemplates(IntPtr L)
	{
		// Slot 1 holds the value being indexed. When GetLuaObject returns null for it, obj is null
		// and the branch below reports the error.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

		// A missing manager is reported in one of two ways. If slot 1 is a Lua table, the access
		// is treated as an unknown member of that table; for any other value, such as nil, the
		// message reports indexing a nil value. Both messages carry the field name, and every
		// getter and setter in this class repeats this guard.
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

		// This line runs only with a non-null obj, because luaL_error in either branch above
		// raises instead of returning. Reading back a field that was set from a Lua function
		// yields the wrapping C# delegate built in the setter, not the original Lua function.
		LuaScriptMgr.Push(L, obj.luaAITemplates);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaSkillEffects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Same guard and push as get_luaAITemplates; only the delegate field differs.
		LuaScriptMgr.Push(L, obj.luaSkillEffects);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaBuffEffectsTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Pushes the trigger delegate, which set_luaBuffEffectsTrigger may have built around a Lua
		// function.
		LuaScriptMgr.Push(L, obj.luaBuffEffectsTrigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_luaBuffEffectsRemove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Pushes the remove delegate. It has the same two-int, bool-returning shape as the other
		// three delegate fields.
		LuaScriptMgr.Push(L, obj.luaBuffEffectsRemove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gggPathFinder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gggPathFinder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gggPathFinder on a nil value");
			}
		}

		// The path finder is a reference-typed object and goes through PushObject. By contrast,
		// bool and delegate fields use Push, and array fields use PushArray.
		LuaScriptMgr.PushObject(L, obj.gggPathFinder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rand(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rand");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rand on a nil value");
			}
		}

		// set_rand, the matching setter, replaces this CSRandom reference wholesale.
		LuaScriptMgr.PushObject(L, obj.rand);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_teamFrontUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// This int[] field is pushed with PushArray. set_teamFrontUnits assigns a new array built
		// by GetArrayNumber<int> instead of editing entries of the current one.
		LuaScriptMgr.PushArray(L, obj.teamFrontUnits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_teamFrontFightUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Same array push as teamFrontUnits, for the fight-unit array.
		LuaScriptMgr.PushArray(L, obj.teamFrontFightUnits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_teamFrontBuildings(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// The int[] field pushed here differs from the GetTeamFrontBuildings method, which returns
		// a single CSBattleUnit for an int argument.
		LuaScriptMgr.PushArray(L, obj.teamFrontBuildings);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_teamFrontGroundUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Int array pushed with PushArray, like the other teamFront fields.
		LuaScriptMgr.PushArray(L, obj.teamFrontGroundUnits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_teamFrontAirUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Last of the five teamFront int arrays, handled the same way.
		LuaScriptMgr.PushArray(L, obj.teamFrontAirUnits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_unitsInChessBoardDict(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitsInChessBoardDict");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitsInChessBoardDict on a nil value");
			}
		}

		// The List of int-keyed CSBattleUnit dictionaries goes out as one object via PushObject,
		// not PushArray.
		LuaScriptMgr.PushObject(L, obj.unitsInChessBoardDict);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cellpartition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// The field's type is CellPatition, spelled as declared. The value is pushed as an object.
		LuaScriptMgr.PushObject(L, obj.cellpartition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_bAliveNeutral(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// A plain bool pushed with Push; set_bAliveNeutral reads it back with GetBoolean.
		LuaScriptMgr.Push(L, obj.bAliveNeutral);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EventTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// The CSBUCEventTrigger instance is pushed as an object.
		LuaScriptMgr.PushObject(L, obj.EventTrigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_playerLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// An array of CSPlayerAttrLuaData. For single-element access, GetPlayerAttrLuaData returns
		// one element for an int argument.
		LuaScriptMgr.PushArray(L, obj.playerLuaData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SpellFieldMgr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// The CSSpellFieldMgr instance is pushed as an object. The UpdateSpellField method
		// forwards frame updates to the manager separately.
		LuaScriptMgr.PushObject(L, obj.SpellFieldMgr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsCrashed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// A bool flag pushed with Push; Lua can also overwrite it through set_IsCrashed.
		LuaScriptMgr.Push(L, obj.IsCrashed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_battleLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// The CSBattleLuaData instance is pushed as an object.
		LuaScriptMgr.PushObject(L, obj.battleLuaData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_raseID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// No setter is registered for raseID, so this getter is the only way Lua can reach it.
		LuaScriptMgr.Push(L, obj.raseID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_randomSeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Read-only like raseID; Lua can read randomSeed but never assign it.
		LuaScriptMgr.Push(L, obj.randomSeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_csLog(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// The third read-only field. Its object is pushed with PushObject.
		LuaScriptMgr.PushObject(L, obj.csLog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_luaAITemplates(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Slot 2, the field name, is not read; the assigned value is at slot 3. Its Lua type
		// decides which of the two conversions below runs.
		LuaTypes funcType5 = LuaDLL.lua_type_32(L, 3);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			// Any value that is not a Lua function is converted by GetNetObject to
			// CSharpAITemplatesHelper and cast to it.
			obj.luaAITemplates = (CSharpAITemplatesHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(CSharpAITemplatesHelper));
		}
		else
		{
			// The Lua function is wrapped in a closure over func and over the state L captured at
			// assignment. Later C# calls to the delegate run against that captured state.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.luaAITemplates = (int param0, int param1) =>
			{
				// BeginPCall returns the stack top before the call. The same oldTop is handed to
				// PCall, PopValues and EndPCall, so each step works from one fixed base.
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				// The 2 is the argument count and matches the two pushes above, with param0 first.
				func.PCall(oldTop, 2);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				// Only the first returned value is used, and the cast succeeds only if it is a
				// boxed bool. For example, a Lua function returning true, 5 yields true and the 5
				// is dropped.
				return (bool)objs[0];
			};
		}

		// Setters return 0 because they leave no results for Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_luaSkillEffects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Same two-way conversion as set_luaAITemplates, targeting CSharpSkillEffectHelper
		// instead.
		LuaTypes funcType5 = LuaDLL.lua_type_32(L, 3);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			obj.luaSkillEffects = (CSharpSkillEffectHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(CSharpSkillEffectHelper));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The wrapped Lua function receives two ints and must return a boolean as its first
			// value, as with the AI templates delegate.
			obj.luaSkillEffects = (int param0, int param1) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(oldTop, 2);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				return (bool)objs[0];
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_luaBuffEffectsTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		LuaTypes funcType5 = LuaDLL.lua_type_32(L, 3);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			// Non-function values must convert to CSharpBuffEffectTriggerHelper.
			obj.luaBuffEffectsTrigger = (CSharpBuffEffectTriggerHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(CSharpBuffEffectTriggerHelper));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Closure shape identical to the other delegate setters: two ints in, first result
			// cast to bool.
			obj.luaBuffEffectsTrigger = (int param0, int param1) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(oldTop, 2);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				return (bool)objs[0];
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_luaBuffEffectsRemove(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		LuaTypes funcType5 = LuaDLL.lua_type_32(L, 3);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			// Non-function values must convert to CSharpBuffEffectRemoveHelper.
			obj.luaBuffEffectsRemove = (CSharpBuffEffectRemoveHelper)LuaScriptMgr.GetNetObject(L, 3, typeof(CSharpBuffEffectRemoveHelper));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// Wraps the Lua function the same way, capturing func and the current L.
			obj.luaBuffEffectsRemove = (int param0, int param1) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(oldTop, 2);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				return (bool)objs[0];
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gggPathFinder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gggPathFinder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gggPathFinder on a nil value");
			}
		}

		// There is no function branch here; slot 3 must convert to CSCGGGPathFinder through
		// GetNetObject.
		obj.gggPathFinder = (CSCGGGPathFinder)LuaScriptMgr.GetNetObject(L, 3, typeof(CSCGGGPathFinder));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_rand(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rand");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rand on a nil value");
			}
		}

		// Replaces the manager's CSRandom reference with the object at slot 3.
		obj.rand = (CSRandom)LuaScriptMgr.GetNetObject(L, 3, typeof(CSRandom));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_teamFrontUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// GetArrayNumber<int> builds an int[] from slot 3, and the field then refers to that new
		// array. The four teamFront setters below work the same way.
		obj.teamFrontUnits = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_teamFrontFightUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Replaces the fight-unit array reference with the array read from slot 3.
		obj.teamFrontFightUnits = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_teamFrontBuildings(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Replaces the buildings array reference.
		obj.teamFrontBuildings = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_teamFrontGroundUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Replaces the ground-unit array reference.
		obj.teamFrontGroundUnits = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_teamFrontAirUnits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Replaces the air-unit array reference.
		obj.teamFrontAirUnits = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_unitsInChessBoardDict(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unitsInChessBoardDict");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unitsInChessBoardDict on a nil value");
			}
		}

		// Slot 3 must convert to the exact generic type List<Dictionary<int, CSBattleUnit>>.
		obj.unitsInChessBoardDict = (List<Dictionary<int, CSBattleUnit>>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<Dictionary<int, CSBattleUnit>>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cellpartition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Slot 3 must convert to CellPatition.
		obj.cellpartition = (CellPatition)LuaScriptMgr.GetNetObject(L, 3, typeof(CellPatition));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_bAliveNeutral(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// GetBoolean reads slot 3. The same call reads the boolean slots of AddUnit.
		obj.bAliveNeutral = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_EventTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Slot 3 must convert to CSBUCEventTrigger.
		obj.EventTrigger = (CSBUCEventTrigger)LuaScriptMgr.GetNetObject(L, 3, typeof(CSBUCEventTrigger));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_playerLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// GetArrayObject<CSPlayerAttrLuaData> builds the replacement array, which
		// get_playerLuaData later pushes back with PushArray.
		obj.playerLuaData = LuaScriptMgr.GetArrayObject<CSPlayerAttrLuaData>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SpellFieldMgr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Slot 3 must convert to CSSpellFieldMgr.
		obj.SpellFieldMgr = (CSSpellFieldMgr)LuaScriptMgr.GetNetObject(L, 3, typeof(CSSpellFieldMgr));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsCrashed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Lua can set IsCrashed as well as read it.
		obj.IsCrashed = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_battleLuaData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)o;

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

		// Slot 3 must convert to CSBattleLuaData.
		obj.battleLuaData = (CSBattleLuaData)LuaScriptMgr.GetNetObject(L, 3, typeof(CSBattleLuaData));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayerhasRune(IntPtr L)
	{
		// CheckArgsCount counts the manager in slot 1, so 3 means self plus two ints. From Lua
		// this is mgr:PlayerhasRune(a, b); the dot form without mgr would fail the count.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// GetNetObjectSelf yields the manager from slot 1, and the class name it is given
		// identifies the expected type. Every instance wrapper below starts this way.
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.PlayerhasRune(arg0, arg1);
		// The bool result is pushed with Push, and return 1 reports that one result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddPlayerClientPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Slots 3 and 4 stay doubles, so 1.5 arrives as 1.5; only slot 2 is truncated to int.
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.AddPlayerClientPoint(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPlayerHeroSkillCount(IntPtr L)
	{
		// Self plus three ints, and nothing is pushed back. GetPlayerHeroSkillCount takes two ints
		// and pushes an int.
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.SetPlayerHeroSkillCount(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerHeroSkillCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetPlayerHeroSkillCount(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerAttrLuaData(IntPtr L)
	{
		// Self plus one int; the returned CSPlayerAttrLuaData is pushed as an object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSPlayerAttrLuaData o = obj.GetPlayerAttrLuaData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMapMemIndex(IntPtr L)
	{
		// A count of 1 is the manager alone; no further arguments are read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int o = obj.GetMapMemIndex();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetPlayerGameDBmodifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 must convert to CSPlayerGameDBModifier. GetPlayerGameDBModifier, with a capital
		// M, returns one for an int argument.
		CSPlayerGameDBModifier arg1 = (CSPlayerGameDBModifier)LuaScriptMgr.GetNetObject(L, 3, typeof(CSPlayerGameDBModifier));
		obj.SetPlayerGameDBmodifier(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerGameDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSPlayerGameDBModifier o = obj.GetPlayerGameDBModifier(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlayerMiscVal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Two ints in, one double out, pushed unchanged.
		double o = obj.GetPlayerMiscVal(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitSDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Two ints in, and a CSCUnitSDesc is pushed as an object. The buff, skill-stage, summon
		// and skill lookups below share this shape and differ only in the method called and the
		// returned type.
		CSCUnitSDesc o = obj.GetUnitSDescFromPlayerDBModifier(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddUnitToChessBoard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		// This wrapper takes a CSBattleUnit object at slot 2 rather than an int id, unlike
		// RemoveUnit and GetUnitByID.
		CSBattleUnit arg0 = (CSBattleUnit)LuaScriptMgr.GetNetObject(L, 2, typeof(CSBattleUnit));
		obj.AddUnitToChessBoard(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveUnitFromChessBoard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		// Takes the same kind of CSBattleUnit object as AddUnitToChessBoard.
		CSBattleUnit arg0 = (CSBattleUnit)LuaScriptMgr.GetNetObject(L, 2, typeof(CSBattleUnit));
		obj.RemoveUnitFromChessBoard(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBuffSDescDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns a CSCBuffSDesc for two ints.
		CSCBuffSDesc o = obj.GetBuffSDescDescFromPlayerDBModifier(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSkillStageDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns a CSCSkillStageDesc for two ints.
		CSCSkillStageDesc o = obj.GetSkillStageDescFromPlayerDBModifier(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSummonUnitSDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns a CSCSummonUnitSDesc for two ints.
		CSCSummonUnitSDesc o = obj.GetSummonUnitSDescFromPlayerDBModifier(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSkillSDescFromPlayerDBModifier(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns a CSCSkillSDesc for two ints.
		CSCSkillSDesc o = obj.GetSkillSDescFromPlayerDBModifier(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateInst(IntPtr L)
	{
		// This is a static entry with no self slot, so the five arguments occupy slots 1 to 5 and
		// Lua calls it with dot syntax.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		CSharpAITemplatesHelper arg3 = null;
		// Slot 4 is handled as in set_luaAITemplates: a Lua function is wrapped in a closure, and
		// anything else is converted with GetNetObject.
		LuaTypes funcType4 = LuaDLL.lua_type_32(L, 4);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (CSharpAITemplatesHelper)LuaScriptMgr.GetNetObject(L, 4, typeof(CSharpAITemplatesHelper));
		}
		else
		{
			// Here the function is fetched with GetLuaFunction. The closure again captures func
			// and L, and casts the first result to bool.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg3 = (int param0, int param1) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(oldTop, 2);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				return (bool)objs[0];
			};
		}

		// Slot 5 is read after the delegate, so the argument order in Lua is three ints, the AI
		// callback, then one more int.
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		// The static CSGameObjMgr.CreateInst receives all five values, and its result is pushed as
		// the single return.
		CSGameObjMgr o = CSGameObjMgr.CreateInst(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInst(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// A static call with one int at slot 1 and no self.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		CSGameObjMgr o = CSGameObjMgr.GetInst(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyInst(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A static call with two ints and no result pushed.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		CSGameObjMgr.DestroyInst(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameRestart(IntPtr L)
	{
		// CheckArgsCount(L, 0) requires a call with no arguments at all, not even a table.
		LuaScriptMgr.CheckArgsCount(L, 0);
		CSGameObjMgr.OnGameRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddUnit(IntPtr L)
	{
		// 24 slots are the manager plus 23 arguments, and each slot's conversion is fixed by
		// position. Slots 2–3 are int, 4–10 double, 11 bool, 12–14 int, 15–17 bool, 18–19 int, 20
		// double and 21–24 int. A change to CSGameObjMgr.AddUnit's signature or to the Lua callers
		// must keep this map in step.
		LuaScriptMgr.CheckArgsCount(L, 24);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		double arg3 = LuaScriptMgr.GetNumber(L, 5);
		double arg4 = LuaScriptMgr.GetNumber(L, 6);
		double arg5 = LuaScriptMgr.GetNumber(L, 7);
		double arg6 = LuaScriptMgr.GetNumber(L, 8);
		double arg7 = LuaScriptMgr.GetNumber(L, 9);
		double arg8 = LuaScriptMgr.GetNumber(L, 10);
		// This is the first of four boolean slots; the others are 15, 16 and 17.
		bool arg9 = LuaScriptMgr.GetBoolean(L, 11);
		int arg10 = (int)LuaScriptMgr.GetNumber(L, 12);
		int arg11 = (int)LuaScriptMgr.GetNumber(L, 13);
		int arg12 = (int)LuaScriptMgr.GetNumber(L, 14);
		bool arg13 = LuaScriptMgr.GetBoolean(L, 15);
		bool arg14 = LuaScriptMgr.GetBoolean(L, 16);
		bool arg15 = LuaScriptMgr.GetBoolean(L, 17);
		int arg16 = (int)LuaScriptMgr.GetNumber(L, 18);
		int arg17 = (int)LuaScriptMgr.GetNumber(L, 19);
		// Slot 20 is the only double after slot 10, and it is passed without truncation.
		double arg18 = LuaScriptMgr.GetNumber(L, 20);
		int arg19 = (int)LuaScriptMgr.GetNumber(L, 21);
		int arg20 = (int)LuaScriptMgr.GetNumber(L, 22);
		int arg21 = (int)LuaScriptMgr.GetNumber(L, 23);
		int arg22 = (int)LuaScriptMgr.GetNumber(L, 24);
		// The new CSBattleUnit is pushed as an object, which callers can pass to
		// AddUnitToChessBoard.
		CSBattleUnit o = obj.AddUnit(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBornDelayFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		// Self plus one int, which is truncated as usual; nothing is pushed back.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnBornDelayFinish(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Removes by int id, whereas RemoveUnitFromChessBoard takes the unit object.
		obj.RemoveUnit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateUnits(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		// The single argument stays a double, so 0.033 is passed unchanged. The five Update
		// wrappers below have this exact shape and differ only in the method they forward to.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnits(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateUnitsAI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		// Same double pass-through, forwarded to UpdateUnitsAI.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsAI(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateUnitsSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		// Same double pass-through, forwarded to UpdateUnitsSkill.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsSkill(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateUnitsBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		// Same double pass-through, forwarded to UpdateUnitsBuff.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsBuff(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateUnitsTargetLogic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		// Same double pass-through, forwarded to UpdateUnitsTargetLogic.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateUnitsTargetLogic(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateSpellField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		// Same double pass-through, forwarded to UpdateSpellField.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateSpellField(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The CSBattleUnit found for the int id is pushed as an object.
		CSBattleUnit o = obj.GetUnitByID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTeamFrontUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Two ints in, and one CSBattleUnit is pushed as an object.
		CSBattleUnit o = obj.GetTeamFrontUnit(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTeamFrontBuildings(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// One int in; a single CSBattleUnit comes back, not the int[] held by the
		// teamFrontBuildings field.
		CSBattleUnit o = obj.GetTeamFrontBuildings(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		// No arguments after self; the int count is pushed with Push.
		int o = obj.GetUnitCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUnitAITarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Two ints and a double that keeps its fraction; nothing is pushed.
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetUnitAITarget(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitReselectTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// One int in, one int pushed back.
		int o = obj.UnitReselectTarget(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitReselectMultTargets(IntPtr L)
	{
		// 6 is self plus five arguments. Slot 4 stays a double while the rest are truncated, and
		// nothing is returned. UnitGetMultTargets is the method that pushes an int[] for one int.
		LuaScriptMgr.CheckArgsCount(L, 6);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		obj.UnitReselectMultTargets(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitGetMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int[] o = obj.UnitGetMultTargets(arg0);
		// The int[] is pushed with PushArray, the same way the teamFront array fields are read.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsTeamFrontUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// One int in, one bool pushed.
		bool o = obj.IsTeamFrontUnit(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUnitSkillMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// One int followed by two doubles that keep their fractions; nothing is pushed.
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SetUnitSkillMoveTargetPos(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalcDmgEffMods(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// Three ints in, and the double result is pushed unchanged.
		double o = obj.CalcDmgEffMods(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalcBeDmgEffMods(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		// Same shape as CalcDmgEffMods with one more int argument.
		double o = obj.CalcBeDmgEffMods(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasUnitsInBattleByResID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSGameObjMgr obj = (CSGameObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "MELVAREX.CSGameObjMgr");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// One int in, one bool pushed.
		bool o = obj.HasUnitsInBattleByResID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The static initialiser runs before GetClassType can read this field. It holds the same type
	/// that Register passes to RegisterLib.
	/// </summary>
	private static Type classType = typeof(MELVAREX.CSGameObjMgr);
}
