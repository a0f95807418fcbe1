/*
 * Decides which skill a battle unit actually casts. CalcMappingSkill looks up the skill's map
 * description in the game database and walks its target entries in order. The first entry whose
 * condition holds supplies the replacement skill ID. Each entry's type indexes a static table of
 * condition checks, filled once in the static constructor. If no entry matches, or the skill has
 * no map description, the requested ID is returned unchanged.
 */
namespace CSU1CS
{
	using UnityEngine;
	using DashFire;

	internal static class CSSkillMapCalc
	{
#region Delegate Static SkillMappingFuncs[]
		/// <summary>
		/// Table size bounds the usable type values; an entry whose type is 20 or more finds no
		/// check and never matches.
		/// </summary>
		private const int FUNC_MAX_COUNT = 20;
		private delegate bool SkillMappingFuncs(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc);
		private static SkillMappingFuncs[] MappingFuncs;
		
		static CSSkillMapCalc()
		{
			MappingFuncs = new SkillMappingFuncs[FUNC_MAX_COUNT];
			for (int i = 0; i < FUNC_MAX_COUNT; i++)
			{
				MappingFuncs[i] = null;
			}
			// Slots not assigned below stay null, so entries of those types are skipped.
			MappingFuncs[(int)Skill_Map_Type.SKILL_MAP_TYPE_NO_COND] = NoCond;
			MappingFuncs[(int)Skill_Map_Type.SKILL_MAP_TYPE_TARGET_ARMOR] = TargetArmor;
			MappingFuncs[(int)Skill_Map_Type.SKILL_MAP_TYPE_TARGET_DISTANCE] = TargetDistance;
			MappingFuncs[(int)Skill_Map_Type.SKILL_MAP_TYPE_TARGET_HERO_COUNT] = HeroSkillCounter;
			MappingFuncs[(int)Skill_Map_Type.SKILL_MAP_TYPE_HAS_BUFF] = HasBuff;
			MappingFuncs[(int)Skill_Map_Type.SKILL_MAP_TYPE_SELF_TARGET_ATTR_CMP] = SelfTargetAttrCompare;
			MappingFuncs[(int)Skill_Map_Type.SKILL_MAP_TYPE_SELF_TARGET_LEVEL_EQUAL] = SelfTargetUnitLevel;
			MappingFuncs[(int)Skill_Map_Type.SKILL_MAP_TYPE_SELF_TARGET_EVIL] = SelfTargetEvilEnergy;
			MappingFuncs[(int)Skill_Map_Type.SKILL_MAP_TYPE_SELF_TARGET_RUNE] = SelfTargetRuneMapSkill;
		}
#endregion
		
		private static bool NoCond(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			return true;
		}

		private static bool TargetArmor(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			CSBattleUnit targetUnit = battleUnit.GetCurTarget();
			if (targetUnit == null)
			{
				return false;
			}

			CSCUnitSDesc targetSDesc = CSCGameDB.GetInstance().GetUnitSDesc(targetUnit.GetResID());
			if (targetSDesc == null)
			{
				return false;
			}

			// Every bit set in param1 must also be set in the armor type: armor 6 (binary 110)
			// with param1 2 gives 2 == 2 and matches, while param1 1 gives 0 and does not.
			return (targetSDesc.armor_type & mapTargetDesc.param1) == mapTargetDesc.param1;
		}

		private static bool TargetDistance(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			CSBattleUnit targetUnit = battleUnit.GetCurTarget();
			if (targetUnit == null)
			{
				return false;
			}

			CSPoint2D targetPos = targetUnit.GetCurPos();
			CSPoint2D battlePos = battleUnit.GetCurPos();
			// Squared distance is compared with squared bounds, so no square root is taken; both
			// ends are inclusive, so with param1 3 and param2 5, distances from 3 through 5 match.
			double dis = CSPoint2D.DistanceSqr(targetPos, battlePos);
			return dis >= mapTargetDesc.param1 * mapTargetDesc.param1 && dis <= mapTargetDesc.param2 * mapTargetDesc.param2;
		}

		private static bool HeroSkillCounter(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			int counter = battleUnit.mgr.GetPlayerHeroSkillCount(battleUnit.GetPlayerIdx(), mapTargetDesc.param1);
			if (counter < 0)
			{
				return false;
			}

			// Tests parity, so only a param2 of 0 or 1 can ever match: a count of 3 matches param2
			// 1. Negative counts are rejected above.
			return counter % 2 == mapTargetDesc.param2;
		}

		private static bool HasBuff(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			return battleUnit.BuffCtrl.HasBuff(mapTargetDesc.param1);
		}

		private static bool SelfTargetAttrCompare(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			CSBattleUnit targetUnit = battleUnit.GetCurTarget();
			if (targetUnit == null)
			{
				return false;
			}
			double curVal = battleUnit.AttrContainer.GetVal(mapTargetDesc.param1);
			double tarVal = targetUnit.AttrContainer.GetVal(mapTargetDesc.param1);

			// Strictly greater, so equal values fail.
			return curVal > tarVal;
		}

		private static bool SelfTargetUnitLevel(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			return battleUnit.GetLevel() == mapTargetDesc.param1;
		}

		private static bool SelfTargetEvilEnergy(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			double val = battleUnit.AttrContainer.GetVal((int)AttributeIndex.ATTR_IDX_EVIL_PT);
			// Half-open range: param1 counts as inside, param2 does not.
			return val >= mapTargetDesc.param1 && val < mapTargetDesc.param2;
		}

		private static bool SelfTargetRuneMapSkill(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			return battleUnit.mgr.PlayerhasRune(battleUnit.GetPlayerIdx(), mapTargetDesc.param1);
		}

		private static SkillMappingFuncs GetMappingFunc(int type)
		{
			// Rejects negative and oversized types so they cannot index outside the table.
			if (type < 0 || type >= FUNC_MAX_COUNT)
			{
				return null;
			}
			return MappingFuncs[type];
		}

		public static int CalcMappingSkill(CSBattleUnit battleUnit, int skillID)
		{
			CSCSkillMapDesc mapDesc = CSCGameDB.GetInstance().GetSkillMapDesc(skillID);
			if (mapDesc != null)
			{
				CSCSkillMapTargetSkill[] target_skills = mapDesc.target_skills;
				// Entries are tried in array order and the first match wins, so earlier entries
				// take priority.
				for (int i = 0; i < target_skills.Length; i++)
				{
					if (target_skills[i] == null)
					{
						continue;
					}

					SkillMappingFuncs mapFunc = GetMappingFunc(target_skills[i].type);
					if (mapFunc != null && mapFunc(battleUnit, target_skills[i]))
					{
						return target_skills[i].target_skill;
					}
				}
			}

			return skillID;
		}
	}
}
