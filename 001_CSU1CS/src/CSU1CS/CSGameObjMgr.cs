/*
 * Runs the unit bookkeeping for each battle, with one instance per raseID in a static registry
 * shared by CreateInst, GetInst, DestroyInst and OnGameRestart. AddUnit puts a new unit in a
 * born-delay table. OnBornDelayFinish moves it to the active table and registers it with the cell
 * partition, and RemoveUnit takes it out again. Each tick the caller runs UpdateUnits, which
 * recomputes each team's front units and then calls OnUpdate on every active unit. The caller also
 * runs separate AI, skill, buff, target-logic and spell-field passes over the active table.
 * Per-player data lives in arrays of 2 * battleMode slots addressed by a 1-based player index, and
 * a per-range target blacklist is trimmed on a timer.
 */
using System;
using System.Collections.Generic;

namespace CSU1CS
{
    public partial class CSGameObjMgr
    {
        /// <summary>
        /// Process-wide registry keyed by raseID; every instance sees the same table, and
        /// CreateInst keeps it at one manager per raseID.
        /// </summary>
        protected static Dictionary<int, CSGameObjMgr> dictInsts = new Dictionary<int, CSGameObjMgr>();
        /// <summary>
        /// Stays -1 unless the constructor sets it; DestroyInst releases a native path map only
        /// when this is above zero.
        /// </summary>
        protected int mapMemIndex = -1;

        /// <summary>
        /// Units whose born delay has finished; the front-unit scan and every per-tick update pass
        /// iterate only this table.
        /// </summary>
        protected Dictionary<int, CSBattleUnit> dictUnits;
        /// <summary>
        /// Units added but not yet activated; GetUnitByID checks here first, and OnBornDelayFinish
        /// moves entries out to dictUnits.
        /// </summary>
        protected Dictionary<int, CSBattleUnit> dictBornDelayUnits;

        public CSharpAITemplatesHelper luaAITemplates;
        public CSharpSkillEffectHelper luaSkillEffects;
        public CSharpBuffEffectTriggerHelper luaBuffEffectsTrigger;
        public CSharpBuffEffectRemoveHelper luaBuffEffectsRemove;
        //for cache
        public Dictionary<int, List<int>> targetsBlackList;
        //---------------
        public int[] teamFrontUnits = null;
        /// <summary>
        /// Each teamFront array holds one netID per team at index teamIdx - 1, rewritten by
        /// UpdateUnits. An entry keeps its old value when no unit qualifies, so readers resolve it
        /// through dictUnits and may get null.
        /// </summary>
        public int[] teamFrontFightUnits = null;
        public int[] teamFrontBuildings= null;
        public int[] teamFrontGroundUnits= null;
        public int[] teamFrontAirUnits = null;
        /// <summary>
        /// Despite the name, these hold the smallest squared distance to the enemy base found so
        /// far this tick for teams 1 and 2; zero or less means no candidate yet.
        /// </summary>
        private double[] longestUnitDises = new double[2];
        private double[] longestFightUnitDises = new double[2];
        private double[] longestBuildingDises = new double[2];
        private double[] longestGroundUnitDises = new double[2];
        private double[] longestAirUnitDises = new double[2];

        /// <summary>
        /// Decreased by each UpdateUnits delta; once below zero it is reset to
        /// BLOCK_LISTS_CLEAR_TIMER and the blacklists are trimmed.
        /// </summary>
        protected double blockTargetsClearTimer = 0.0;
        protected static readonly double BLOCK_LISTS_CLEAR_TIMER;

        public PathFinder pathFinder;
        public CellPatition cellpartition;
        public bool bAliveNeutral = false;

        internal CSBattleIDAlloc BattleIDAlloc = new CSBattleIDAlloc();

        //event trigger
        public CSBUCEventTrigger EventTrigger;

        public CSBattleLuaData battleLuaData = new CSBattleLuaData();

        public CSPlayerAttrLuaData[] playerLuaData;

        /// <summary>
        /// Filled per player by SetPlayerGameDBmodifier; slots start null and are read by the
        /// Get...FromPlayerDBModifier lookups for any in-range index.
        /// </summary>
        private CSPlayerGameDBModifier[] playerGameDBmodifier = null;

        /// <summary>
        /// Set by AddUnit for units with resID 10000, one slot per player index.
        /// </summary>
        private CSBattleUnit[] commanderUnits = null;

        public bool IsCrashed;

        /// <summary>
        /// Bit masks tested against a unit's unitFilter and the filter argument of
        /// GetTeamFrontUnit, where the ground bit is checked first.
        /// </summary>
        private static readonly int AIR_FILTER = 2;
        private static readonly int GROUND_FILTER = 1;

        /// <summary>
        /// Sizes the per-player arrays at two slots per battleMode, so battleMode 1 gives player
        /// indices 1 and 2, and battleMode 2 gives 1 to 4. Only playerLuaData is filled here;
        /// modifier and commander slots start null.
        /// </summary>
        public CSGameObjMgr(int raseID, int randSeed, int inMapMemIndex, int battleMode)
        {

            playerLuaData = new CSPlayerAttrLuaData[2 * battleMode];
            playerGameDBmodifier = new CSPlayerGameDBModifier[2 * battleMode];
            commanderUnits = new CSBattleUnit[2 * battleMode];
            for (int i = 0; i < 2 * battleMode; ++i)
            {
                playerLuaData[i] = new CSPlayerAttrLuaData();
            }

            this.randomSeed = randSeed;
            dictUnits = new Dictionary<int, CSBattleUnit>();
            dictBornDelayUnits = new Dictionary<int, CSBattleUnit>();
            this.mapMemIndex = inMapMemIndex;
            this.raseID = raseID;
            this.targetsBlackList = new Dictionary<int, List<int>>();


            teamFrontFightUnits = new int[2];
            teamFrontBuildings = new int[2];
            teamFrontGroundUnits = new int[2];
            teamFrontAirUnits = new int[2];
            teamFrontUnits = new int[2];

            // log
            csLog = new CSCLog();
            pathFinder = new PathFinder(inMapMemIndex);
            // The partition receives raseID as its native index, so each manager's spatial queries
            // go to its own native partition.
            cellpartition = new CellPatition(raseID, this);

            SpellFieldMgr = new CSSpellFieldMgr();
        }

        public int raseID { get; protected set; }

        public int randomSeed { get; protected set; }

        public CSCLog csLog { get; protected set; }

        /// <summary>
        /// Returns null for an index outside 1..slot count, or when no resID 10000 unit has been
        /// added for that player.
        /// </summary>
        internal CSBattleUnit GetCommanderUnitByPlayerIdx(int playerIdx)
        {
            if (playerIdx <= 0 || playerIdx > this.commanderUnits.Length)
            {
                return null;
            }

            return this.commanderUnits[playerIdx - 1];
        }

        /// <summary>
        /// An out-of-range index yields a default-constructed CSPoint2D and leaves every player's
        /// queue untouched.
        /// </summary>
        internal CSPoint2D PopPlayerClientPoint(int playerIdx)
        {
            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return new CSPoint2D();
            }
            return playerLuaData[playerIdx - 1].PopClientPoint();
        }

        public  bool PlayerhasRune(int playerIdx, int runeID)
        {
            if (playerIdx < 1 || playerIdx > this.playerLuaData.Length)
            {
                return false;
            }

            return this.playerLuaData[playerIdx - 1].HasRune(runeID);
        }

        public void AddPlayerClientPoint(int playerIdx, double x, double y)
        {
            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return;
            }
            playerLuaData[playerIdx - 1].AddClientPoint(x, y);
        }

        public void SetPlayerHeroSkillCount(int playerIdx, int resID, int count)
        {
            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return;
            }
            playerLuaData[playerIdx - 1].SetHeroSkillCount(resID, count);
        }

        /// <summary>
        /// Returns -1 for an out-of-range player index; otherwise the player data's own count.
        /// </summary>
        public int GetPlayerHeroSkillCount(int playerIdx, int resID)
        {
            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return -1;
            }

            return playerLuaData[playerIdx - 1].GetHeroSkillCount(resID);
        }

        public CSPlayerAttrLuaData GetPlayerAttrLuaData(int playerIdx)
        {
            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return null;
            }
            return playerLuaData[playerIdx - 1];
        }

        public int GetMapMemIndex()
        {
            return mapMemIndex;
        }

        public  void SetPlayerGameDBmodifier(int playerIdx, CSPlayerGameDBModifier modifier)
        {
            if (playerIdx < 1 || playerIdx > playerGameDBmodifier.Length)
            {
                return;
            }
            playerGameDBmodifier[playerIdx - 1] = modifier;
        }

        public CSPlayerGameDBModifier GetPlayerGameDBModifier(int playerIdx)
        {
            if (playerIdx < 1 || playerIdx > playerGameDBmodifier.Length)
            {
                return null;
            }
            return playerGameDBmodifier[playerIdx - 1];
        }

        /// <summary>
        /// Out-of-range player indices read as 0.
        /// </summary>
        public double GetPlayerMiscVal(int playerIdx, int valID)
        {

            if (playerIdx < 1 || playerIdx > playerLuaData.Length)
            {
                return 0;
            }
            return playerLuaData[playerIdx - 1].GetMiscVal(valID);
        }

        /// <summary>
        /// For an index in 1..slot count the lookup goes through that player's modifier, so
        /// SetPlayerGameDBmodifier must have filled the slot first. Any other index, including 0,
        /// falls back to the shared CSCGameDB instance. The four lookups below follow the same
        /// rule.
        /// </summary>
        public  CSCUnitSDesc GetUnitSDescFromPlayerDBModifier(int playerIdx, int id)
        {
            if (playerIdx >= 1 && playerIdx <= playerGameDBmodifier.Length)
            {
                return playerGameDBmodifier[playerIdx - 1].GetUnitSDesc(id);
            }
            return CSCGameDB.GetInstance().GetUnitSDesc(id);
        }

        public  CSCBuffSDesc GetBuffSDescDescFromPlayerDBModifier(int playerIdx, int id)
        {
            if (playerIdx >= 1 && playerIdx <= playerGameDBmodifier.Length)
            {
                return playerGameDBmodifier[playerIdx - 1].GetBuffSDesc(id);
            }
            return CSCGameDB.GetInstance().GetBuffSDesc(id);
        }

        public  CSCSkillStageDesc GetSkillStageDescFromPlayerDBModifier(int playerIdx, int id)
        {
            if (playerIdx >= 1 && playerIdx <= playerGameDBmodifier.Length)
            {
                return playerGameDBmodifier[playerIdx - 1].GetSkillStageDesc(id);
            }
            return CSCGameDB.GetInstance().GetSkillStageDesc(id);
        }

        public CSCSummonUnitSDesc GetSummonUnitSDescFromPlayerDBModifier(int playerIdx, int id)
        {
            if (playerIdx >= 1 && playerIdx <= playerGameDBmodifier.Length)
            {
                return playerGameDBmodifier[playerIdx - 1].GetSummonUnitSDesc(id);
            }
            return CSCGameDB.GetInstance().GetSummonUnitSDesc(id);
        }

        public  CSCSkillSDesc GetSkillSDescFromPlayerDBModifier(int playerIdx, int id)
        {
            if (playerIdx >= 1 && playerIdx <= playerGameDBmodifier.Length)
            {
                return playerGameDBmodifier[playerIdx - 1].GetSkillSDesc(id);
            }
            return CSCGameDB.GetInstance().GetSkillSDesc(id);
        }

        /// <summary>
        /// Blacklists are bucketed by skill range rounded half up, e.g. 3.4 goes to bucket 3 and
        /// 3.6 to bucket 4. The same netID can be added more than once, and each copy is kept.
        /// </summary>
        public void AddTargetToBlackList(double skillRange, int targetNetID)
        {
            int iRange = (int)(skillRange + 0.5);
            if (!targetsBlackList.ContainsKey(iRange))
            {
                targetsBlackList.Add(iRange, new List<int>());
            }
            targetsBlackList[iRange].Add(targetNetID);
        }

        /// <summary>
        /// Looks only in the bucket for the rounded range, so a target blocked at range 4 is not
        /// blocked for range 3.
        /// </summary>
        public bool IsTargetInBlackList(double skillRange, int targetNetID)
        {
            List<int> blockList = null;

            int iRange = (int)(skillRange + 0.5);
            targetsBlackList.TryGetValue(iRange, out blockList);

            if (blockList == null)
            {
                return false;
            }

            if (blockList.Contains(targetNetID))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Entries are appended at the end, so the front holds the oldest. A list of more than two
        /// drops its oldest Count / 2 + 1 entries, e.g. 5 entries lose 3 and keep the newest 2; two
        /// or fewer are emptied.
        /// </summary>
        protected  void ClearBlockList()
        {
            foreach (var item in targetsBlackList)
            {
                List<int> ListTemp = item.Value;

                if (ListTemp.Count > 2)
                {
                    ListTemp.RemoveRange(0, ListTemp.Count / 2 + 1); 
                }
                else
                {
                    ListTemp.Clear(); 
                }

            }
        }

        /// <summary>
        /// Clears every unit in both tables and then drops the manager's references, which leaves
        /// the instance unusable. DestroyInst calls it just before removing the instance from the
        /// registry.
        /// </summary>
        void Clear()
        {
            foreach (var item in dictUnits)
            {
                item.Value.Clear();
            }
            dictUnits.Clear();

            foreach (var item in dictBornDelayUnits)
            {
                item.Value.Clear(); 
            }
            dictBornDelayUnits.Clear();

            luaAITemplates = null;
            luaSkillEffects = null;
            luaBuffEffectsTrigger = null;
            luaBuffEffectsRemove = null;
            targetsBlackList = null;
            pathFinder = null;
            cellpartition = null;

            EventTrigger = null;

            BattleIDAlloc = null; 

            playerLuaData = null;
            playerGameDBmodifier = null;
            commanderUnits = null;
            SpellFieldMgr = null;

            battleLuaData = null;
        }

        /// <summary>
        /// Get-or-create: when an instance already exists for raseID it is returned unchanged, and
        /// every other argument, including the AI template helper, is ignored.
        /// </summary>
        public static CSGameObjMgr CreateInst(int raseID, int randSeed, int mapMemIndex, CSharpAITemplatesHelper luaAITemplatessDelegate, int battleMode)
        {
            CSGameObjMgr Inst = null;
            dictInsts.TryGetValue(raseID, out Inst);

            
            if (Inst == null)
            {
                Inst = new CSGameObjMgr(raseID, randSeed, mapMemIndex, battleMode);
                dictInsts.Add(raseID, Inst);
                Inst.luaAITemplates = luaAITemplatessDelegate;
            }

            return Inst;
        }

        //may return null
        public static CSGameObjMgr GetInst(int raseID)
        {
            CSGameObjMgr Inst = null;
            dictInsts.TryGetValue(raseID, out Inst);
            return Inst;
        }

        /// <summary>
        /// Closes the instance's log, then releases the native path map named by the mapMemIndex
        /// argument if the instance's own index is above zero. Finally it clears the instance and
        /// removes it from the registry. An unknown raseID does nothing.
        /// </summary>
        public static void DestroyInst(int raseID, int mapMemIndex)
        {
            if (dictInsts.ContainsKey(raseID))
            {
                var Inst = dictInsts[raseID];
                Inst.csLog.CloseLog();
                if (Inst.mapMemIndex > 0)
                {
                    PathFinderDLL.ReleaseMap(mapMemIndex);
                }
                Inst.Clear();
                dictInsts.Remove(raseID);
            }
        }

        /// <summary>
        /// Tears down every registered manager. Map indices are gathered first because DestroyInst
        /// removes entries from dictInsts, and that table cannot change while it is being
        /// enumerated.
        /// </summary>
        public static void OnGameRestart()
        {
            Dictionary<int, int> dictRaseID2MapMemIndex = new Dictionary<int, int>();
            foreach (var item in dictInsts)
            {
                dictRaseID2MapMemIndex.Add(item.Key, item.Value.GetMapMemIndex());

                // Keys are copied into a list because RemoveUnit deletes from the table being
                // walked. Units are removed before cellpartition is nulled, since RemoveUnit calls
                // into it.
                var keyList = new List<int>(item.Value.dictUnits.Keys);
                foreach (var netid in keyList)
                {
                    item.Value.RemoveUnit(netid);
                }

                var keyList2 = new List<int>(item.Value.dictBornDelayUnits.Keys);
                foreach (var netid in keyList2)
                {
                    item.Value.RemoveUnit(netid);
                }

                item.Value.ClearBlockList();

                item.Value.pathFinder = null;
                item.Value.cellpartition = null;
            }

            foreach (var item in dictRaseID2MapMemIndex)
            {
                DestroyInst(item.Key, item.Value);
            }
        }

        /// <summary>
        /// A netID already in either table returns the existing unit and discards the new
        /// arguments. A new unit starts in the born-delay table, active but outside the cell
        /// partition and the per-tick passes, until OnBornDelayFinish runs for it.
        /// </summary>
        public CSBattleUnit AddUnit(int netID, int teamIdx, double posX, double posY,
            double speed, double radius, double blockRadius, double skillRange, double visionRange, bool isBuilding,
            int blockType, int targetFilter, int unitFilter,
             bool isFightUnit, bool wanderReachtarget, bool moveToTeamFrontCalcteamBuilding,
            int unitType, int updateCollideFilter, double followSaveDis, int resID, int targetTeamFilter, int level, int playerIdx )
        {
            if (dictUnits.ContainsKey(netID))
            {
                return dictUnits[netID];
            }

            if (dictBornDelayUnits.ContainsKey(netID))
            {
                return dictBornDelayUnits[netID];
            }
           

            CSPoint2D initialPos = new CSPoint2D(posX, posY);

            CSBattleUnit unit = new 
                CSBattleUnit(netID, initialPos, speed, teamIdx, skillRange, radius, blockRadius, visionRange, this,
                isBuilding, targetFilter, unitFilter, isFightUnit, wanderReachtarget, moveToTeamFrontCalcteamBuilding,
                unitType, updateCollideFilter, followSaveDis, resID, targetTeamFilter, randomSeed, level, playerIdx);
            unit.moveBlockFilter = blockType;

            dictBornDelayUnits.Add(netID, unit);
            dictBornDelayUnits[netID].SetActive(true);

            // A resID 10000 unit is stored as its player's commander; an out-of-range playerIdx
            // only skips this step, and the unit is still added.
            if (resID == 10000)
            {
                if(playerIdx > 0 && playerIdx <= this.commanderUnits.Length )
                {
                    this.commanderUnits[playerIdx - 1] = unit;
                }
            }

            return unit;
        }

        /// <summary>
        /// An unknown netID is ignored. If the netID is already active, the delayed copy is dropped
        /// and the active one is kept.
        /// </summary>
        public void OnBornDelayFinish(int netID)
        {
            if (!dictBornDelayUnits.ContainsKey(netID))
            {
                return;
            }
            

            CSBattleUnit unit = dictBornDelayUnits[netID];
            dictBornDelayUnits.Remove(netID);

            if (dictUnits.ContainsKey(netID))
            {
                return;
            } 

            // Units with resID 10000 are never placed in the cell partition, so the partition's
            // area and neighbor queries cannot return them.
            if (unit.resID != 10000)
            {
                cellpartition.AddUnit(unit.Movement.pos.x, unit.Movement.pos.y
                    , unit.netID, unit.GetDouble(3), unit.unitFilter, unit.teamIdx);
                 
            } 

            dictUnits.Add(netID, unit);
        }

        /// <summary>
        /// Accepts a netID in either table or in neither, and issues the cell partition removal in
        /// every case. An active unit gets the destroy message and has Lua writes disabled before
        /// it is deactivated; a born-delay unit is only deactivated.
        /// </summary>
        public void RemoveUnit(int netID)
        {
            csLog.LogBtlDetail("removeunit {0}", netID);

            cellpartition.RemoveUnit(netID);

            if (dictUnits.ContainsKey(netID))
            {
                dictUnits[netID].SendMsg(CSConst.MsgToUnitDestroy);
                dictUnits[netID].LuaData.DisableWrite();
                dictUnits[netID].SetActive(false);
                dictUnits.Remove(netID);
            }

            if (dictBornDelayUnits.ContainsKey(netID))
            {
                dictBornDelayUnits[netID].SetActive(false);
                dictBornDelayUnits.Remove(netID);
            }
           
        }

        /// <summary>
        /// The first pass finds, per team, the unit nearest its enemy base by squared distance; the
        /// second pass calls OnUpdate, so units see this tick's front units. Example: team 1 units
        /// at squared distances 50 and 30 leave the one at 30 as front.
        /// </summary>
        public void UpdateUnits(double delta)
        {
            for(int i = 0; i < 2; ++i)
            {
                longestUnitDises[i] = 0;
                longestFightUnitDises[i] = 0;
                longestBuildingDises[i] = 0;
                longestGroundUnitDises[i] = 0;
                longestAirUnitDises[i] = 0;
            }

            this.bAliveNeutral = false;

            foreach(var item in dictUnits)
            {
                CSBattleUnit unit = item.Value;
                csLog.LogBtlDetail("UpdateUnits {0} {1}", unit.netID, unit.resID);


                // This check comes before the invisible/dead skip, so even a dead or invisible
                // unit with camp ID 4 sets bAliveNeutral.
                if (unit.GetInt(CSStaticInfoKey.CampID) == 4)
                {
                    this.bAliveNeutral = true;
                }

                if (unit.GetBool(CSStaticInfoKey.IsInvisible) ||
                    unit.GetBool(CSStaticInfoKey.IsDead))
                    continue;

                var unitPos = unit.GetCurPos();

                int teamIdx = unit.GetInt(CSStaticInfoKey.CampID);

                if (teamIdx == 4)
                {
                    continue;
                }

                // teamIdx - 1 indexes the two-slot per-team arrays and s_enemyBasePos, so camp IDs
                // reaching here are expected to be 1 or 2.
                double dis = CSPoint2D.DistanceSqr(unitPos, CSDataUtil.s_enemyBasePos[teamIdx - 1]);
                if (unit.isBuilding)
                {
                    // A stored value of zero or less means no candidate yet, so the first unit
                    // always wins. After that only a strictly smaller distance wins, so on a tie
                    // the unit seen first in dictionary order stays front.
                    if (dis < longestBuildingDises[teamIdx - 1] || longestBuildingDises[teamIdx - 1] <= 0)
                    {
                        longestBuildingDises[teamIdx - 1] = dis;
                        teamFrontBuildings[teamIdx - 1] = unit.netID;
                    }
                }
                else
                {
                    // teamFrontUnits is updated only inside this branch, that is, when the unit
                    // also beats the current front fight unit. A non-fight unit then leaves via
                    // continue and is not counted as ground or air.
                    if (dis < longestFightUnitDises[teamIdx - 1] || longestFightUnitDises[teamIdx - 1] <= 0)
                    {
                        if (dis < longestUnitDises[teamIdx - 1] || longestUnitDises[teamIdx - 1] <= 0)
                        {
                            longestUnitDises[teamIdx - 1] = dis;
                            teamFrontUnits[teamIdx - 1] = unit.netID;
                        }
                        if (!unit.isFightUnit)
                        {
                            continue;
                        }
                        longestFightUnitDises[teamIdx - 1] = dis;
                        teamFrontFightUnits[teamIdx - 1] = unit.netID;
                    }
                }

                // Units reaching here are split by the ground bit of unitFilter; any unit without
                // it counts as air.
                if ((unit.unitFilter & GROUND_FILTER) != 0)
                {
                    if (dis < longestGroundUnitDises[teamIdx - 1] || longestGroundUnitDises[teamIdx - 1] <= 0)
                    {
                        longestGroundUnitDises[teamIdx - 1] = dis;
                        teamFrontGroundUnits[teamIdx - 1] = unit.netID;
                    }
                }
                else
                {
                    if (dis < longestAirUnitDises[teamIdx - 1] || longestAirUnitDises[teamIdx - 1] <= 0)
                    {
                        longestAirUnitDises[teamIdx - 1] = dis;
                        teamFrontAirUnits[teamIdx - 1] = unit.netID;
                    }
                }
            }

            //Second Update
            foreach (var item in dictUnits)
            {
                CSBattleUnit unit = item.Value;
                csLog.LogBtlDetail("updateunit {0} {1}", unit.netID, unit.resID);
                unit.OnUpdate(delta);
            }

            //check blacklist

            blockTargetsClearTimer -= delta; 
            // Trims rather than empties the lists, keeping the newest entries of longer lists.
            if (blockTargetsClearTimer < 0)
            {
                blockTargetsClearTimer = BLOCK_LISTS_CLEAR_TIMER;
                ClearBlockList();
            }

        }

        /// <summary>
        /// Only active units with an AI are stepped; born-delay units are never visited.
        /// </summary>
        public void UpdateUnitsAI(double deltaTime)
        {
            foreach(var item in dictUnits)
            {
                CSBattleUnit unit = item.Value;
                csLog.LogBtlDetail("UpdateUnitsAI {0} {1}", unit.netID, unit.resID);
                if (unit.AI != null)
                {
                    unit.AI.ManualUpdate(deltaTime);
                }

            }
        }

        /// <summary>
        /// Skill instances advance only for units that have an AI, so the skill pool of a unit
        /// without one does not advance here.
        /// </summary>
        public void UpdateUnitsSkill(double deltaTime)
        {
            foreach (var item in dictUnits)
            {
                CSBattleUnit unit = item.Value;
                csLog.LogBtlDetail("UpdateUnitsSkill {0} {1}", unit.netID, unit.resID);
                if (unit.AI != null)
                {
                    unit.SkillInstPool.ManualUpdate(deltaTime);
                }

            }
        }

        /// <summary>
        /// Like the skill pass, buffs advance only for units that have an AI.
        /// </summary>
        public  void UpdateUnitsBuff(double deltaTime)
        {
            foreach (var item in dictUnits)
            {
                CSBattleUnit unit = item.Value;
                csLog.LogBtlDetail("UpdateUnitsBuff {0} {1}", unit.netID, unit.resID);
                if (unit.AI != null)
                {
                    unit.BuffCtrl.ManualUpdate(deltaTime);
                }

            }
        }

        /// <summary>
        /// Gated on TargetLogic rather than on AI, unlike the skill and buff passes.
        /// </summary>
        public  void UpdateUnitsTargetLogic(double deltaTime)
        {
            foreach (var item in dictUnits)
            {
                CSBattleUnit unit = item.Value;
                csLog.LogBtlDetail("UpdateUnitsTargetLogic {0} {1}", unit.netID, unit.resID);
                if (unit.TargetLogic != null)
                {
                    unit.TargetLogic.ManualUpdate(deltaTime);
                }

            }
        }

        public CSSpellFieldMgr SpellFieldMgr;

        public void UpdateSpellField(double deltaTime)
        {
            // Spell fields advance independently of any unit.
            SpellFieldMgr.Update(deltaTime);
        }

        /// <summary>
        /// Born-delay units are checked first, so both pending and active units are found; returns
        /// null when neither table has the netID.
        /// </summary>
        public CSBattleUnit GetUnitByID(int netID)
        {
            CSBattleUnit unit = null;

            if (dictBornDelayUnits.TryGetValue(netID, out unit))
            {
                return unit;
            }

            dictUnits.TryGetValue(netID, out unit);
            return unit;
        }

        // 0 for all, 1 for ground 2 for air
        public CSBattleUnit GetTeamFrontUnit(int teamIdx, int filter = 0)
        {
            if (teamIdx < 1 || teamIdx > 2)
            {
                return null;
            }

            // Filter 0 returns the front fight unit, not teamFrontUnits. The ground bit is tested
            // before the air bit, so filter 3 returns the ground front, and a filter with neither
            // bit returns null.
            if(filter == 0)
            {
                int unitNetID = teamFrontFightUnits[teamIdx - 1];
                CSBattleUnit ret = null;
                // Looking up in dictUnits turns a stale or never-set netID into null.
                dictUnits.TryGetValue(unitNetID, out ret);
                return ret;
            }
            else if((filter & GROUND_FILTER) != 0 )
            {
                int unitNetID = teamFrontGroundUnits[teamIdx - 1];
                CSBattleUnit ret = null;
                dictUnits.TryGetValue(unitNetID, out ret);
                return ret;
            }
            else if((filter & AIR_FILTER) != 0 )
            {
                int unitNetID = teamFrontAirUnits[teamIdx - 1];
                CSBattleUnit ret = null;
                dictUnits.TryGetValue(unitNetID, out ret);

                return ret;
            }

            return null;
        }

        public CSBattleUnit GetTeamFrontBuildings(int teamIdx)
        {
            if (teamIdx < 1 || teamIdx > 2)
            {
                return null;
            }

            int unitNetID = teamFrontBuildings[teamIdx - 1];
            CSBattleUnit ret = null;
            dictUnits.TryGetValue(unitNetID, out ret);

            return ret;
        }

        public int GetUnitCount()
        {
            return dictUnits.Count;
        }

        /// <summary>
        /// Both IDs resolve through GetUnitByID, so a pending unit or target also qualifies; if
        /// either is unknown nothing changes.
        /// </summary>
        public void SetUnitAITarget(int unitNetID, int targetNetID, double newReselectTargetTick)
        {
            CSBattleUnit unit = GetUnitByID(unitNetID);
            CSBattleUnit target = GetUnitByID(targetNetID);

            if(unit == null || target == null)
            {
                return;
            }

            unit.SetAITarget(targetNetID, newReselectTargetTick);
        }

        /// <summary>
        /// Returns the new target's netID, or 0 when the unit is unknown or ends up without a
        /// target, so 0 doubles as "none".
        /// </summary>
        public int UnitReselectTarget(int unitNetID)
        {
            CSBattleUnit unit = GetUnitByID(unitNetID);

            if(unit == null)
            {
                return 0;
            }

            unit.ReselectTarget();
            
            CSBattleUnit target = unit.GetCurTarget();
            if (target != null)
            {
                return target.netID;
            }

            return 0;
        }


        public void UnitReselectMultTargets(int unitNetID, int total, double skillRange, int filter, int rangeType)
        {
            CSBattleUnit unit = GetUnitByID(unitNetID);

            if (unit == null)
            {
                return;
            }

            unit.ReselectMultTargets(total ,skillRange, filter, rangeType);
        }

        /// <summary>
        /// Returns null, not an empty array, for an unknown unit.
        /// </summary>
        public int[] UnitGetMultTargets(int unitNetID)
        {
            CSBattleUnit unit = GetUnitByID(unitNetID);

            if (unit == null)
            {
                return null;
            }
            return unit.GetMultTargets();
        }

        //for lua to check
        public bool IsTeamFrontUnit(int unitID)
        {
            CSBattleUnit unit = null;

            // Only active units can be front; a pending unit returns false.
            dictUnits.TryGetValue(unitID, out unit);

            if (unit == null)
            {
                return false;
            }

            // CampIndex is 1-based and becomes a zero-based index into the team arrays and
            // s_enemyBasePos.
            int teamIdx = (int)unit.LuaData.GetUnitAttr(CSStaticInfoKey.CampIndex) - 1;

            if(teamFrontUnits[teamIdx] == unitID)
            {
                // Such units count as front only if they are no further from the enemy base than
                // the front building plus DistanceSave.
                if(unit.moveToTeamFrontIncludeBuilding)
                {
                    CSBattleUnit front = GetUnitByID(teamFrontBuildings[teamIdx]);

                    if(front == null)
                    {
                        return false;
                    }

                    double frontDistSqr = CSPoint2D.DistanceSqr(front.GetCurPos(), CSDataUtil.s_enemyBasePos[teamIdx]);
                    double unitDistSqr = CSPoint2D.DistanceSqr(unit.GetCurPos(), CSDataUtil.s_enemyBasePos[teamIdx]);
                    // Compares real distances, not squares. A unit 12 from the base, with the
                    // front building at 10 and DistanceSave 1.5, is 2 further back; that exceeds
                    // 1.5, so it is not front.
                    if(Math.Sqrt(unitDistSqr) - Math.Sqrt(frontDistSqr) > unit.LuaData.GetUnitAttr(CSStaticInfoKey.DistanceSave))
                    {
                        return false;
                    }   
                } 

                return true; 
            }

            return false;
        }

        public void SetUnitSkillMoveTargetPos(int unitNetID, double targetX, double targetY)
        {
            CSBattleUnit unit = GetUnitByID(unitNetID);

            if (unit == null)
            {
                return;
            }
            CSPoint2D target = new CSPoint2D(targetX, targetY);
            unit.SetSkilMoveTargetPos(target);
        }



        /// <summary>
        /// Returns 0 for an out-of-range player; otherwise the player's data computes the modifier.
        /// </summary>
        public double CalcDmgEffMods(int playerIdx, int targetResID, int casterResID)
        {
            var playerAttr = GetPlayerAttrLuaData(playerIdx);

            if (playerAttr == null)
            {
                return 0;
            }

            return playerAttr.CalcDmgEffMods(targetResID, casterResID);
        }

        public double CalcBeDmgEffMods(int playerIdx, int casterResID, int casterRangeType, int targetResID)
        {
            var playerAttr = GetPlayerAttrLuaData(playerIdx);

            if (playerAttr == null)
            {
                return 0;
            }

            return playerAttr.CalcBeDmgEffMods(casterResID, casterRangeType, targetResID);
        }


        /// <summary>
        /// Scans both tables linearly, so a pending unit also counts as in battle.
        /// </summary>
        public bool HasUnitsInBattleByResID(int resID)
        {

            foreach (var item in dictUnits)
            {
                if (item.Value.resID == resID)
                {
                    return true;
                }
            }

            foreach (var item in dictBornDelayUnits)
            {
                if (item.Value.resID == resID)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
