/*
 * Maps a buff ID to a replacement buff ID, depending on conditions about the object receiving it.
 * The static constructor fills a fixed table of condition functions indexed by mapping type.
 * CalcMappingBuff walks the buff's mapping entries from the game DB in order. It returns the
 * target buff of the first entry whose condition holds for the object, or the original ID when
 * none does.
 */
namespace CSU1CS
{
    static class CSBuffMapCalc
    {
        delegate bool BuffMappingFuncs(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc);

        /// <summary>
        /// Mapping types 0 to 6 have functions and the remaining slots stay null. GetMappingFunc
        /// also returns null for types outside 0 to 19, so entries of those types never match.
        /// </summary>
        const int FUNC_MAX_COUNT = 20;
        static BuffMappingFuncs[] Funcs;

        static CSBuffMapCalc()
        {
            Funcs = new BuffMappingFuncs[FUNC_MAX_COUNT];
            for (int i = 0; i < FUNC_MAX_COUNT; i++)//初始化为null
            {
                Funcs[i] = null;
            }

            Funcs[0] = (BuffMappingFuncs)NoCond;
            Funcs[1] = (BuffMappingFuncs)TargetType;
            Funcs[2] = (BuffMappingFuncs)TargetHasBuff;
            Funcs[3] = (BuffMappingFuncs)TargetPriceLevel;
            Funcs[4] = (BuffMappingFuncs)TargetArmorType;
            Funcs[5] = (BuffMappingFuncs)RuneMapSkill;
            Funcs[6] = (BuffMappingFuncs)EnemyCommanderSkill;
        }

        static bool NoCond(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            return true;
        }

        static bool TargetType(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            double moveMode = battleUnit.AttrContainer.GetVal(76);
            return moveMode == mapTargetDesc.param1;
        }

        static bool TargetHasBuff(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            CSBuffCtrl buffCtrl = null;
            // objType 0 selects the CSBattleUnit cast, and any other value is treated as a
            // CSSpellfield, whose constructor sets objType to 1.
            if (battleUnit.objType == 0)
            {
                buffCtrl = (battleUnit as CSBattleUnit).BuffCtrl;
            }
            else
            {
                buffCtrl = (battleUnit as CSSpellfield).BuffCtrl;
            }

            return buffCtrl.HasBuff(mapTargetDesc.param1);
        }

        static bool TargetPriceLevel(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            var unitAttrDes = CSCGameDB.GetInstance().GetUnitAttrDesc(battleUnit.resID);
            if (unitAttrDes == null)
            {
                return false;
            }

            // Cost must fall in the half-open range [param1, param2): with param1 100 and param2
            // 200, cost 100 matches and 200 does not.
            return mapTargetDesc.param1 <= unitAttrDes.cost && unitAttrDes.cost < mapTargetDesc.param2;
        }

        static bool TargetArmorType(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            var unitData = CSCGameDB.GetInstance().GetUnitSDesc(battleUnit.resID);
            if (unitData == null)
            {
                return false;
            }

            // Matches when any bit of param1 is set in the armor type; not every bit is required.
            return (unitData.armor_type & mapTargetDesc.param1) != 0;
        }

        static bool RuneMapSkill(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            return battleUnit.mgr.PlayerhasRune(battleUnit.GetPlayerIdx(), mapTargetDesc.param1);
        }

        static bool EnemyCommanderSkill(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            return false;
        }

        static BuffMappingFuncs GetMappingFunc(int type)
        {
            if (type < 0 || type >= FUNC_MAX_COUNT)
            {
                return null;
            }

            return Funcs[type];
        }

        public static int CalcMappingBuff(CSBattleObj battleUnit, int buffID)
        {
            var buffMapDesc = CSCGameDB.GetInstance().GetBuffMapDesc(buffID);
            if (buffMapDesc != null)
            {
                var mapBuffs = buffMapDesc.target_buffs;
                for (int i = 0; i < mapBuffs.Length; i++)
                {
                    var mapBuff = mapBuffs[i];
                    if (mapBuff == null)
                    {
                        continue;
                    }

                    var mapFunc = GetMappingFunc(mapBuff.type);
                    // Entries are checked in array order and the first match wins, so later
                    // matching entries are ignored.
                    if (mapFunc != null && mapFunc(battleUnit, mapBuff))
                    {
                        return mapBuff.target_buff;

                    }
                }
            }

            return buffID;
        }
    }
}
