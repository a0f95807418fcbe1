/*
 * Picks the skill a battle unit actually casts by checking configured mapping conditions.
 * CalcMappingSkill loads the mapping entry for a skill ID from the game database and walks its
 * target skills in order. Each entry's type indexes a static table of condition functions built in
 * the static constructor, and the first condition that returns true supplies the replacement
 * skill. The conditions read the unit, its current target, its buffs and attributes, and its
 * manager; apart from that read-only table they share no state. When nothing matches, the original
 * skill ID comes back.
 */
namespace CSU1CS
{
	using UnityEngine;

	/// <summary>
	/// 技能映射计算类。
	/// </summary>
	internal static class CSSkillMapCalc
	{
		/// <summary>
		/// 映射函数委托。
		/// </summary>
		private delegate bool SkillMappingFuncs(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc);

		/// <summary>
		/// 初始化映射函数个数。
		/// </summary>
		private const int FUNC_MAX_COUNT = 20;

		/// <summary>
		/// Indexed by the mapping type from the configuration; slots with no registered condition
		/// stay null and are skipped by CalcMappingSkill.
		/// </summary>
		private static SkillMappingFuncs[] MappingFuncs = new SkillMappingFuncs[FUNC_MAX_COUNT];

		/// <summary>
		/// 静态构造函数。
		/// </summary>
		static CSSkillMapCalc()
		{
			for (int i = 0; i < FUNC_MAX_COUNT; i++)
			{
				MappingFuncs[i] = null;
			}

			// Types 5, 10 and 12 to 19 get no function, so entries of those types never match.
			MappingFuncs[0] = NoCond;
			MappingFuncs[1] = TargetArmor;
			MappingFuncs[2] = TargetDistance;
			MappingFuncs[3] = HeroSkillCounter;
			MappingFuncs[4] = HasBuff;
			MappingFuncs[6] = SelfTargetAttrCompare;
			MappingFuncs[7] = SelfTargetUnitLevel;
			MappingFuncs[8] = SelfTargetEvilEnergy;
			MappingFuncs[9] = SelfTargetRuneMapSkill;
			MappingFuncs[11] = SelfBuffLayer;
		}

		#region 映射条件判定
		/// <summary>
		/// 无条件
		/// </summary>
		private static bool NoCond(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			return true;
		}

		/// <summary>
		/// 敌方目标护甲（0轻甲 1重甲 2魔免）
		/// </summary>
		/// <remarks>增加条件：轻甲+魔免</remarks>
		private static bool TargetArmor(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			CSBattleUnit curTarget = battleUnit.GetCurTarget();

			if (curTarget == null)
			{
				return false;
			}

			// The static description gives armor_type as a bit mask, and the check passes only
			// when every bit of param1 is set: armor_type 5 with param1 4 gives 5 & 4 = 4, a
			// match, while param1 6 gives 4, no match.
			CSCUnitSDesc curTargetSDesc = CSCGameDB.GetInstance().GetUnitSDesc(curTarget.GetResID());
			if (curTargetSDesc == null)
			{
				return false;
			}

			// 添加对处理轻甲+魔免的情况
			return (curTargetSDesc.armor_type & mapTargetDesc.param1) == mapTargetDesc.param1;
		}

		/// <summary>
		/// 敌方目标距离
		/// </summary>
		private static bool TargetDistance(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			CSBattleUnit curTarget = battleUnit.GetCurTarget();

			if (curTarget == null)
			{
				return false;
			}

			CSPoint2D curTargetPos = curTarget.GetCurPos();
			CSPoint2D pos = battleUnit.GetCurPos();

			double dis_sqr = CSPoint2D.DistanceSqr(curTargetPos, pos);

			// Squared distances are compared, so no square root is needed. With param1 2 and
			// param2 5, a squared distance from 4 to 25 inclusive matches, which is a distance of
			// 2 through 5.
			return dis_sqr >= mapTargetDesc.param1 * mapTargetDesc.param1 && dis_sqr <= mapTargetDesc.param2 * mapTargetDesc.param2;
		}

		/// <summary>
		/// 本方英雄技能奇偶判定
		/// </summary>
		private static bool HeroSkillCounter(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			int count = battleUnit.mgr.GetPlayerHeroSkillCount(battleUnit.GetPlayerIdx(), mapTargetDesc.param1);
			// A negative count from the manager is treated as no match, which also keeps count % 2
			// from being -1.
			if (count < 0)
			{
				return false;
			}

			// param2 selects parity: 0 matches an even count and 1 an odd one, so a count of 3
			// gives 3 % 2 = 1.
			return count % 2 == mapTargetDesc.param2;
		}

		/// <summary>
		/// 自身是否带有buff
		/// </summary>
		private static bool HasBuff(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			return battleUnit.BuffCtrl.HasBuff(mapTargetDesc.param1);
		}

		/// <summary>
		/// 和敌人某属性比较高低，自身大于敌人为true
		/// </summary>
		private static bool SelfTargetAttrCompare(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			CSBattleUnit curTarget = battleUnit.GetCurTarget();
			if (curTarget == null)
			{
				return false;
			}

			double selfCurAttrVal = battleUnit.AttrContainer.GetVal(mapTargetDesc.param1);
			double targetCurAttrVal = curTarget.AttrContainer.GetVal(mapTargetDesc.param1);
			// The comparison is strict, so equal values do not match.
			return selfCurAttrVal > targetCurAttrVal;
		}

		/// <summary>
		/// 自身为某等级的英雄
		/// </summary>
		private static bool SelfTargetUnitLevel(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			return battleUnit.GetLevel() == mapTargetDesc.param1;
		}

		/// <summary>
		/// 自身英雄被附带邪恶值范围
		/// </summary>
		private static bool SelfTargetEvilEnergy(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			double curEvilEnergyVal = battleUnit.AttrContainer.GetVal((int)CSEAttrType.UAT_EVIL_ENERGY);

			// The range is half-open: with param1 10 and param2 20, a value of 10 matches but 20
			// does not.
			return curEvilEnergyVal >= mapTargetDesc.param1 && curEvilEnergyVal < mapTargetDesc.param2;
		}

		/// <summary>
		/// 英雄是否带有某符文
		/// </summary>
		private static bool SelfTargetRuneMapSkill(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			return battleUnit.mgr.PlayerhasRune(battleUnit.GetPlayerIdx(), mapTargetDesc.param1);
		}

		/// <summary>
		/// 自身某BUff层数
		/// </summary>
		private static bool SelfBuffLayer(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc)
		{
			return battleUnit.BuffCtrl.GetBuffLayer(mapTargetDesc.param1) >= mapTargetDesc.param2;
		}
		#endregion

		private static SkillMappingFuncs GetMappingFunc(int type)
		{
			// A type outside the table yields null instead of throwing, so an entry with a bad
			// configured type is ignored.
			if (type < 0 || type >= FUNC_MAX_COUNT)
			{
				return null;
			}
			else
			{
				return MappingFuncs[type];
			}
		}

		public static int CalcMappingSkill(CSBattleUnit battleUnit, int skillID)
		{
			CSCSkillMapDesc skillMapDesc = CSCGameDB.GetInstance().GetSkillMapDesc(skillID);
			if (skillMapDesc != null)
			{
				CSCSkillMapTargetSkill[] targetSkills = skillMapDesc.target_skills;

				// Entries are tried in array order and the first true condition wins, so earlier
				// entries take priority.
				for (int i = 0; i < targetSkills.Length; i++)
				{
					if (targetSkills[i] == null)
					{
						continue;
					}

					SkillMappingFuncs func = GetMappingFunc(targetSkills[i].type);

					if (func != null && func(battleUnit, targetSkills[i]) == true)
					{
						return targetSkills[i].target_skill;
					}
				}
			}

			// Reached when the skill has no mapping entry or no condition matched; the caller gets
			// its input ID back unchanged.
			return skillID;
		}
	}
}
