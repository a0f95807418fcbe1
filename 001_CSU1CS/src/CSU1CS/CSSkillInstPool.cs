/*
 * Tracks one battle unit's skills: the cooldown state of each configured skill and up to ten
 * running skill instances. Init builds the cooldown entries from the unit's skill list, sorted by
 * descending priority, and records which trigger events any skill listens to. Each frame
 * ManualUpdate ticks cooldowns and enter-battle delays, fires periodic and target-related trigger
 * events, advances active instances, then rewinds the shared skill array pool. NoticeTriggerSkill,
 * NoticeTriggerAISkill and CastBestSkill cast by picking a target and checking CanCastThisSkill,
 * which also spends mana. They then start an instance through BeginSkill and restart the entry's
 * cooldown, scaled by the unit's skill cooldown attribute.
 */
using System;
using System.Collections.Generic;
using EJSONReader;

namespace CSU1CS
{

    public class CSSkillInstPool : CSBUCBase
    {

        /// <summary>
        /// Fixed number of instance slots; BeginSkill drops a cast when all of them are active.
        /// </summary>
        private const int MAX_INST = 10;
        private CSBUCSkillInst[] mInsts = new CSBUCSkillInst[MAX_INST];

        /// <summary>
        /// Per-skill cooldown record; both cd and battleCD must reach zero or below before the
        /// skill can fire.
        /// </summary>
        private class SkillCDData
        {
            public int skillID;
            public CSCSkillSDesc skillSDesc;
            public int priority;
            public double cd;

            /// <summary>
            /// battleCD counts down only while the unit has a target and is reset to totalBattleCD
            /// whenever it has none, so it delays the skill after each engagement starts.
            /// </summary>
            public double battleCD;
            public double totalBattleCD;

            /// <summary>
            /// A triggerCountLimit of zero or less means unlimited; otherwise triggerCounter caps
            /// the event- and AI-driven casts, while CastBestSkill ignores both.
            /// </summary>
            public int triggerCounter;
            public int triggerCountLimit;
        };

        /// <summary>
        /// Starts at 9999 and keeps that value while the unit has no manual skill; otherwise
        /// ManualUpdate copies the manual skill's cd into it.
        /// </summary>
        private double manualSkillCD = 9999;

        private double timer;
        private int attackerId;
        /// <summary>
        /// Explicit origin-to-replacement skill ids set by SkillMappingStart; they take priority
        /// over computed mappings.
        /// </summary>
        private Dictionary<int, int> skillMappings;
        /// <summary>
        /// Used only as a set of trigger event ids that at least one skill listens to, so
        /// NoticeTriggerSkill can return early for any other event.
        /// </summary>
        private Dictionary<int, bool> skillTriggerTable;
        private int manualSkillID;
        private List<SkillCDData> skillsCDs;

        /// <summary>
        /// Creates the dictionaries and the cooldown list that every other member reads, so it has
        /// to run first.
        /// </summary>
        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
            this.timer = 0;
            this.manualSkillCD = 9999;
            this.attackerId = owner.netID;
            this.skillMappings = new Dictionary<int, int>();
            this.skillTriggerTable = new Dictionary<int, bool>();
            this.skillsCDs = new List<SkillCDData>();
            CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);

            this.manualSkillID = 0;
            // skills and skills_priorities are read as parallel arrays by the same index; a skill
            // whose description resolves to null is skipped without shifting later priorities.
            for (int i = 0; i < unitSDesc.skills.Length; ++i)
            {
                int k = unitSDesc.skills[i];
                var skill = owner.mgr.GetSkillSDescFromPlayerDBModifier(owner.playerIdx, k);
                if (skill == null)
                    continue;

                SkillCDData skillData = new SkillCDData();
                skillData.skillID = k;
                skillData.skillSDesc = skill;
                skillData.priority = unitSDesc.skills_priorities[i];
                skillData.cd = 0;
                // Both enter-battle values start at the full delay, so a new unit waits it out
                // once it has a target.
                skillData.battleCD = skill.enter_battle_cooldown;
                skillData.totalBattleCD = skill.enter_battle_cooldown;
                skillData.triggerCounter = 0;
                skillData.triggerCountLimit = skill.trigger_count_limit;
                this.skillsCDs.Add(skillData);

                this.skillTriggerTable[skill.trigger_event] = true;
            }

            // Runs before the sort, so with several manual skills the last one in the unit's
            // configured order wins.
            for(int i = 0; i<this.skillsCDs.Count;++i)
            {
                if (this.skillsCDs[i].skillSDesc.is_manual_skill > 0)
                {
                    this.manualSkillID = this.skillsCDs[i].skillSDesc.id;
                }
            }

            // Descending by priority, so the casting loops try high-priority skills first;
            // List.Sort is not stable, so skills of equal priority have no guaranteed order.
            this.skillsCDs.Sort((p1, p2) =>
            {
                return p2.priority.CompareTo(p1.priority);
            });
        }

        public int GetManualSkillID()
        {
            return this.manualSkillID;
        }

        public double GetManualSkillCD()
        {
            return this.manualSkillCD;
        }

        public void SetSkillProperty(int skillID, int newProperty)
        {
        }

        /// <summary>
        /// Picks a random replacement from cumulative percent bands. With percents 30 and 50, q and
        /// j give bands (0,30] and (30,80]; a roll of 45 falls in the second, and a roll above 80
        /// keeps the input id. Without a random description the id is returned as is.
        /// </summary>
        int GetRandomSkillID(int skillID)
        {
            CSCSkillRandomDesc skillRandomDesc = CSCGameDB.GetInstance().GetSkillRandomDesc(skillID);
            if (skillRandomDesc == null)
                return skillID;

            int r = this.owner.csRamdom.Get(1, 100);
            int q = 0;
            for (int i = 0; i < skillRandomDesc.skills.Count; ++i)
            {
                int j = q + skillRandomDesc.skills[i].percent;
                if (r > q && r <= j)
                {
                    return skillRandomDesc.skills[i].id;
                }
                q = j;
            }
            return skillID;
        }

        /// <summary>
        /// An explicit mapping is returned directly and not chained further.
        /// </summary>
        int CalcMappingSkill(int skillID)
        {
            if (this.skillMappings.ContainsKey(skillID))
                return this.skillMappings[skillID];

            int skillIDNew = CSSkillMapCalc.CalcMappingSkill(this.owner as CSBattleUnit, skillID);
            // Reapplies the computed mapping until it stops changing, with at most three lookups
            // in total. For A to B to C to C: B differs, so C is computed with i at 1; C differs
            // from B, so C is computed again with i at 2, and the loop ends returning C. For a
            // cycle A to B to A, it stops after the third lookup and returns B.
            for (int i = 0; skillIDNew != skillID && i < 2; skillID = skillIDNew, skillIDNew = CSSkillMapCalc.CalcMappingSkill(this.owner as CSBattleUnit, skillID), ++i)
            {
            }

            return skillIDNew;
        }

        /// <summary>
        /// A negative attacktime marks a guided skill; ManualUpdate breaks instances when one is
        /// running while the unit is fixed, interrupted or moving.
        /// </summary>
        bool IsInGuide()
        {
            for (int i = 0; i < this.mInsts.Length; ++i)
            {
                if (this.mInsts[i] != null && this.mInsts[i].IsActive() && this.mInsts[i].mSkillSDesc.attacktime < 0)
                {
                    return true;
                }
            }

            return false;
        }

        public void BeginSkillLua(int skillID, int targetID, double targetX, double targetY)
        {
            this.BeginSkill(skillID, this.owner.mgr.GetUnitByID(targetID),new CSPoint2D(targetX,targetY));
        }

        /// <summary>
        /// target must be non-null since its netID is read. The id is mapped and randomized here,
        /// so callers pass the configured id; nothing happens while the owner's
        /// unable_trigger_skill attribute is nonzero.
        /// </summary>
        internal void BeginSkill(int skillID, CSBattleUnit target, CSPoint2D targetPos)
        {
            if ((int)this.owner.LuaData.GetUnitAttr((int)eClientUnitAttrIDX.CSU_ATTR_unable_trigger_skill) != 0)
                return;

            // Mapping runs before randomizing, so the random table is looked up for the
            // replacement id.
            skillID = this.CalcMappingSkill(skillID);
            skillID = this.GetRandomSkillID(skillID);

            int targetID = target.netID;  

            // The instance index comes from the battle-wide allocator before the description
            // lookup, so an id without a description still takes an index.
            int instIdx = this.owner.mgr.BattleIDAlloc.AllocSkillInstIdx();
            // The description comes from the modified skill data of the player given by the
            // owner's player index attribute.
            var skillSDesc = this.owner.mgr.GetSkillSDescFromPlayerDBModifier((int)this.owner.LuaData.GetUnitAttr((int)eClientUnitAttrIDX.CSU_ATTR_player_idx),skillID);
            if (skillSDesc == null)
                return;
            //停下
            if (skillSDesc.attacktime != 0)
            {
                // Any skill with a nonzero attacktime, guided ones included, halts the unit in
                // place and sets it idle.
                this.owner.Movement.StopAtPosition(this.owner.GetCurPos());
                this.owner.LuaData.SetUnitMoveMode((int)eMoveMode.MOVE_IDLE);

            }

            if (skillSDesc.is_manual_skill > 0)
            {
                // Manual skills send NOT_ATTACK to the owner before the instance starts.
                this.owner.SendMsg((int)eUnitMsg.NOT_ATTACK, null);
            }

            CSBUCSkillInst skillInst = null;

            // Reuses the first empty or inactive slot. When every slot is active, skillInst is
            // left null and nothing is started.
            for (int i = 0; i < MAX_INST; ++i)
            {
                skillInst = this.mInsts[i];
                if (skillInst == null)
                {
                    skillInst = new CSBUCSkillInst(this.owner as CSBattleUnit);
                    this.mInsts[i] = skillInst;
                    skillInst.Begin(skillID, instIdx, this.owner as CSBattleUnit, targetID, targetPos, false);
                    break;
                }
                else if (skillInst.IsActive() == false)
                {
                    skillInst.Begin(skillID, instIdx, this.owner as CSBattleUnit, targetID, targetPos, false);
                    break;
                }
                skillInst = null;
            }

            if (skillInst == null)
                return;

            bool needUpdate = false;
            // Stage ids are the skill id times 100 plus the stage number, so skill 1234 reads
            // stage 123401, its first stage. A charge-orb first stage is updated once before the
            // attack event; other skills get that zero-time update after it.
            var skillStageSDesc = CSCGameDB.GetInstance().GetSkillStageDesc(skillID*100+1);
            if (skillStageSDesc != null && skillStageSDesc.effect_type == (int)eAttackerViewEvent.EV_TYPE_CLIENT_CHARGE_ORB)
            {
                needUpdate = true;
                skillInst.OnUpdate(0);
            }

            //抛事件要放在下面
            if (skillInst.IsActive())
            {
                // The attack event is queued only if the instance is still active after any early
                // update, so a charge-orb skill that ends in its first update raises no event.
                this.owner.EventQueue.LuaCSEID_ATTACK(targetID, skillID, instIdx,targetPos.x,targetPos.y);
            }

            if (!needUpdate)
                skillInst.OnUpdate(0);




            // Reached only when a slot was found; clears the unit's cd readiness attribute.
            this.owner.LuaData.SetUnitAttr((int)eClientUnitAttrIDX.CSU_ATTR_cd_readiness, 0);
        }

        /// <summary>
        /// A skill counts as banned when it has no description, has a negative unlock level, or the
        /// owner's unit_level is below its unlock level; banned skills also stop counting down in
        /// ManualUpdate.
        /// </summary>
        public bool IsSkillBan(CSCSkillSDesc skillSDesc)
        {
            if (skillSDesc == null)
                return true;

            if (skillSDesc.open_with_unit_level < 0)
            {
                return true;
            }

            int unit_level = (int)this.owner.AttrContainer.GetVal((int)eClientUnitAttrIDX.CSU_ATTR_unit_level);
            if (unit_level < skillSDesc.open_with_unit_level)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false while chanting, for a banned skill, or for a manual skill the owner
        /// reports not ready unless dontCheckManualReady is set. On success it also deducts mana,
        /// so it acts as a commit step and belongs right before BeginSkill.
        /// </summary>
        internal bool CanCastThisSkill(CSCSkillSDesc skillSDesc, CSBattleUnit target, bool dontCheckManualReady)
        {
            if (this.owner.LuaData.HasSimpleState((int)eObjSimpleStateFlagIndex.CSOSSF_CHANT))
                return false;

            if (IsSkillBan(skillSDesc))
                return false;

            if (!dontCheckManualReady && skillSDesc.is_manual_skill > 0 && !this.owner.GetUnitManualSkillIsReady())
            {
                return false;
            }

            // Skills with the LARGE damage range type get the locked_target_range_buff added to
            // their range.
            bool canCast = this.IsTargetInRange(skillSDesc.range, target, skillSDesc.dmg_range_type == (int)enumDmgOrHealRangeType.LARGE);


            // Costs at or below 1e-05 count as free. With 50 mana and a cost of 20, mana becomes
            // 30 and true is returned; with 10 mana it returns false and nothing is deducted. An
            // out-of-range target never spends mana.
            if (canCast && skillSDesc.mp_cost > 1e-05)
            {
                double curMP = this.owner.LuaData.GetUnitAttr((int)eClientUnitAttrIDX.CSU_ATTR_mp);
                if(curMP< skillSDesc.mp_cost)
                {
                    return false;
                }
                else
                    this.owner.LuaData.SetUnitAttr((int)eClientUnitAttrIDX.CSU_ATTR_mp, curMP - skillSDesc.mp_cost);
            }

            return canCast;
        }


        /// <summary>
        /// Casts the first entry, in priority order, that passes the check below and has a live
        /// target from the skill's targeting rules; the skill's trigger event is not checked.
        /// Returns false while the unit is fixed.
        /// </summary>
        public bool NoticeTriggerAISkill(int skillID)
        {
            CSBUCLuaSharedData luaObj = this.owner.LuaData;

            if (luaObj.HasSimpleState((int)(eObjSimpleStateFlagIndex.CSOSSF_FIXING)))
                return false;

            int countCDs = this.skillsCDs.Count;
            for (int i = 0; i < countCDs; ++i)
            {
                SkillCDData cdData = this.skillsCDs[i];
                CSPoint2D targetPos = new CSPoint2D();
                CSPoint2D targetDir = new CSPoint2D();
                // An AI request for a skill id fires only when both the cooldown and the
                // enter-battle delay have run out, and not past its trigger count limit.
                if (cdData.cd <= 0 && cdData.skillID == skillID && cdData.battleCD <= 0
                    && (cdData.triggerCountLimit <= 0 || cdData.triggerCounter < cdData.triggerCountLimit))
                {
                    CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(
                                cdData.skillSDesc.target_filter,
                                cdData.skillSDesc.target_filter_and,
                                cdData.skillSDesc.target_filter2,
                                cdData.skillSDesc.targeting_method,
                                this.owner as CSBattleUnit,
                                cdData.skillSDesc.targeting_method_param1,
                                cdData.skillSDesc.targeting_method_param2,
                                cdData.skillSDesc.targeting_method_param3,
                                cdData.skillSDesc.targeting_method_param4,
                                cdData.skillSDesc.id,
                                ref targetPos, ref targetDir);

                    if (target != null && target.LuaData.HasState((int)(eObjStateFlagIndex.CSOS_DEAD)) == false)
                    {
                        if (CanCastThisSkill(cdData.skillSDesc, target, false))
                        {
                            this.BeginSkill(cdData.skillID, target, targetPos);
                            // The cooldown is scaled by the owner's Skill_cooldown attribute, so
                            // cooldown 8 with an attribute of 0.75 restarts at 6. It is set before
                            // the nested attack notice, so that notice skips this entry when the
                            // result is positive.
                            cdData.cd = cdData.skillSDesc.cooldown * owner.LuaData.GetUnitAttr((int)eClientUnitAttrIDX.CSU_ATTR_Skill_cooldown);
                            // Raises the attack trigger, which can cast another skill listening
                            // for it before this call returns; the trigger counter is bumped
                            // afterwards.
                            this.NoticeTriggerSkill((int)ePassiveSkillTriggerEvent.PSTE_ATTACK);
                            cdData.triggerCounter += 1;
                            return true;
                        }
                    }
                }
            }

            return false;
        }



        /// <summary>
        /// Adds both units' radii to the range and compares squared distance strictly. Range 3 with
        /// radii 0.5 and 1 gives 4.5, squared 20.25, so a squared distance of 20 is in range and
        /// 20.25 is not. A null target falls back to the owner's current target, and a missing or
        /// dead target is out of range.
        /// </summary>
        public bool IsTargetInRange(double skillRange, CSBattleUnit target, bool longJudge)
        {
            CSBUCLuaSharedData luaObj = this.owner.LuaData;
            if (longJudge)
            {
                skillRange += luaObj.GetUnitAttr((int)eClientUnitAttrIDX.CSU_ATTR_locked_target_range_buff);
            }

            target = target == null ? (this.owner as CSBattleUnit).GetCurTarget() : target;
            if (target == null || target.LuaData.HasState((int)eObjStateFlagIndex.CSOS_DEAD) == true)
            {
                return false;
            }
            CSPoint2D targetPos = target.GetCurPos();
            CSPoint2D selfPos = (this.owner as CSBattleUnit).GetCurPos();
            CSCUnitSDesc tarUSDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.resID);
            CSCUnitSDesc selfUSDesc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);
            double length = skillRange + tarUSDesc.radius + selfUSDesc.radius;
            if (CSPoint2D.DistanceSqr(selfPos, targetPos) < length * length)
            {
                return true;
            }
            return false;
        }

        public void ManualUpdate(double deltaTime)
        {
            CSBUCLuaSharedData luaObj = this.owner.LuaData;

            // skill_active_rate is in units of 1/10000, so 10000 runs cooldowns at real time; a
            // rate of 12000 with deltaTime 0.1 removes 0.12.
            double ar = luaObj.GetUnitAttr((int)eClientUnitAttrIDX.CSU_ATTR_skill_active_rate) * 0.0001;
            double deltaTimeS = deltaTime * ar;
            int countCDs = this.skillsCDs.Count;
            for (int i = 0; i < countCDs; ++i)
            {
                // Banned skills keep their cooldown frozen until they unlock.
                if (this.skillsCDs[i].cd > 0 && IsSkillBan(this.skillsCDs[i].skillSDesc) == false)
                {
                    this.skillsCDs[i].cd -= deltaTimeS;
                }

                // Copies the cooldown of whichever manual skill comes last in priority order.
                if (this.skillsCDs[i].skillSDesc.is_manual_skill > 0)
                {
                    this.manualSkillCD = this.skillsCDs[i].cd;
                }
            }
            // Without a target every enter-battle delay is refilled to full, so it only runs down
            // over an unbroken stretch with a target.
            if ((this.owner as CSBattleUnit).GetCurTarget() == null)
            {
                for (int i = 0; i < countCDs; ++i)
                {
                    this.skillsCDs[i].battleCD = this.skillsCDs[i].totalBattleCD;
                }
            }
            else
            {
                for (int i = 0; i < countCDs; ++i)
                {
                    if (this.skillsCDs[i].battleCD > 0 && IsSkillBan(this.skillsCDs[i].skillSDesc) == false)
                    {
                        this.skillsCDs[i].battleCD -= deltaTimeS;
                    }
                }
            }

            // While the unit is fixed, interrupted or moving, a running guided instance makes
            // BreakAll stop every active instance. The method then returns early, skipping trigger
            // checks, instance updates and the skill array recycle; the cooldowns above have still
            // advanced.
            if (luaObj.HasSimpleState((int)eObjSimpleStateFlagIndex.CSOSSF_FIXING) ||
                luaObj.HasSimpleState((int)eObjSimpleStateFlagIndex.CSOSSF_INTERRUPTED) ||
                this.owner.Movement.IsPosMoving())
            {
                if (this.IsInGuide())
                {
                    this.BreakAll();
                }
                return;
            }

            // A stunned unit fires no triggers this frame, but its running instances still update
            // below.
            if (!this.owner.LuaData.HasState((int)eObjStateFlagIndex.CSOS_STUN))
            {
                ///<summary> 检测自动技能，技能没有释放模式
                /// </summary>
                NoticeTriggerSkill((int)ePassiveSkillTriggerEvent.PSTE_PERIODIC);

                 ///<summary> 当target不为null，触发发现目标
                /// </summary>
                if ((this.owner as CSBattleUnit).GetCurTarget() != null)
                {
                    NoticeTriggerSkill((int)ePassiveSkillTriggerEvent.PSTE_ACQUIRE_UNIT);
                }
                if ((this.owner as CSBattleUnit).TargetLogic.HasMeetEnemy())
                {
                    NoticeTriggerSkill((int)ePassiveSkillTriggerEvent.PSTE_MEET_UNIT);
                }
            }

            // Instances advance by the raw deltaTime, not the skill_active_rate scaled value used
            // for cooldowns.
            for (int i = 0; i < MAX_INST; i++)
            {
                CSBUCSkillInst skillInst = this.mInsts[i];
                if (skillInst != null && skillInst.IsActive())
                {
                    skillInst.OnUpdate(deltaTime);
                }
            }

            // Rewinds the skill array pool once per update, after every instance has run, so
            // arrays from AllocUnitArrSkill are reissued on the next frame.
            CSBattleUnitArrayPool.RecycleArrSkill();
        }

        /// <summary>
        /// 使用优先级最高的主动技能( the skill which has highest priority )
        /// </summary>
        /// <returns>true：有合适的技能; false：没有合适的技能</returns>
        public bool CastBestSkill()
        {
            // Only skills with no trigger event are considered, in priority order; trigger limits
            // are not checked, the counter is not advanced and no attack trigger is raised.
            // targetPos and targetDir are shared across iterations and overwritten by each
            // targeting call.
            int countCDs = this.skillsCDs.Count;
            CSPoint2D targetPos = new CSPoint2D();
            CSPoint2D targetDir = new CSPoint2D();
            for (int i = 0; i < countCDs; ++i)
            {
                SkillCDData cdData = this.skillsCDs[i];
                if (cdData.cd <= 0 && cdData.skillSDesc.trigger_event == (int)ePassiveSkillTriggerEvent.PSTE_NONE && cdData.battleCD <= 0)
                {
                    CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(
                                cdData.skillSDesc.target_filter,
                                cdData.skillSDesc.target_filter_and,
                                    cdData.skillSDesc.target_filter2,
                                    cdData.skillSDesc.targeting_method,
                                    this.owner as CSBattleUnit,
                                    cdData.skillSDesc.targeting_method_param1,
                                    cdData.skillSDesc.targeting_method_param2,
                                     cdData.skillSDesc.targeting_method_param3,
                                      cdData.skillSDesc.targeting_method_param4,
                                    cdData.skillSDesc.id,
                                ref targetPos, ref targetDir);
                    if (target != null && target.LuaData.HasState((int)(eObjStateFlagIndex.CSOS_DEAD)) == false)
                    {
                        if (CanCastThisSkill(cdData.skillSDesc, target, false))
                        {
                            this.BeginSkill(cdData.skillID, target, targetPos);
                            cdData.cd = cdData.skillSDesc.cooldown * owner.LuaData.GetUnitAttr((int)eClientUnitAttrIDX.CSU_ATTR_Skill_cooldown);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// ON_ATTACK interrupts damage, heal and kill instances; resurrection and damage-reduction
        /// checks raise their trigger events, and other message ids are ignored.
        /// </summary>
        public void OnMessage(int msgID, int args)
        {
            if (msgID == (int)eUnitMsg.ON_ATTACK)
            {
                OnBreak((int)eSkillBreakReason.BR_ATTACKED);
            }
            else if (msgID == (int)eUnitMsg.ON_RESURRECTION)
            {
                NoticeTriggerSkill((int)ePassiveSkillTriggerEvent.PSTE_RESURRECTION);
            }
            else if (msgID == (int)eUnitMsg.CHECK_REDUCE_DMG)
            {
                NoticeTriggerSkill((int)ePassiveSkillTriggerEvent.PSTE_REDUCE_DMG);
            }
        }


        /// <summary>
        /// Casts at most one skill for the event, the highest-priority eligible entry with a live
        /// target, and returns whether it did. Targeting runs with the mapped id, while the cast
        /// check uses the configured description and BeginSkill applies the mapping itself.
        /// </summary>
        public bool NoticeTriggerSkill(int triggerEvent)
        {
            if (this.skillTriggerTable.ContainsKey(triggerEvent) == false)
            {
                return false;
            }
            
            for (int i = 0; i < this.skillsCDs.Count; ++i)
            {
                if (this.skillsCDs[i].cd <= 0 && this.skillsCDs[i].skillSDesc.trigger_event == triggerEvent && this.skillsCDs[i].battleCD <= 0
                    && (this.skillsCDs[i].triggerCountLimit <= 0 || this.skillsCDs[i].triggerCounter < this.skillsCDs[i].triggerCountLimit))
                {
                    int skillID = this.CalcMappingSkill(this.skillsCDs[i].skillID);

                    CSPoint2D targetPos = new CSPoint2D();
                    CSPoint2D targetDir = new CSPoint2D();
                    CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(
                                this.skillsCDs[i].skillSDesc.target_filter,
                                this.skillsCDs[i].skillSDesc.target_filter_and,
                                this.skillsCDs[i].skillSDesc.target_filter2,
                                this.skillsCDs[i].skillSDesc.targeting_method,
                                this.owner as CSBattleUnit,
                                this.skillsCDs[i].skillSDesc.targeting_method_param1,
                                this.skillsCDs[i].skillSDesc.targeting_method_param2,
                                this.skillsCDs[i].skillSDesc.targeting_method_param3,
                                this.skillsCDs[i].skillSDesc.targeting_method_param4,
                                skillID,
                                ref targetPos, ref targetDir);

                    if (target != null && target.LuaData.HasState((int)(eObjStateFlagIndex.CSOS_DEAD)) == false)
                    {
                        if (CanCastThisSkill(this.skillsCDs[i].skillSDesc, target, false))
                        {
                            this.BeginSkill(this.skillsCDs[i].skillID, target, targetPos);
                            this.skillsCDs[i].cd = this.skillsCDs[i].skillSDesc.cooldown * owner.LuaData.GetUnitAttr((int)eClientUnitAttrIDX.CSU_ATTR_Skill_cooldown);
                            // Nested attack trigger as in NoticeTriggerAISkill; this entry's
                            // cooldown is already set, so it is skipped there when positive, and
                            // its counter rises only after that call returns.
                            this.NoticeTriggerSkill((int)ePassiveSkillTriggerEvent.PSTE_ATTACK);
                            this.skillsCDs[i].triggerCounter += 1;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Only instances of damage, heal or kill type receive the break; other active types keep
        /// running.
        /// </summary>
        public void OnBreak(int reason)
        {
            for (int i = 0; i < this.mInsts.Length; i++)
            {
                if (this.mInsts[i] != null && this.mInsts[i].IsActive())
                {
                    //技能待机时打断
                    if (this.mInsts[i].mSkillSDesc.skilltype == (int)eSkillType.SKILL_DAMAGE ||
                        this.mInsts[i].mSkillSDesc.skilltype == (int)eSkillType.SKILL_HEAL ||
                        this.mInsts[i].mSkillSDesc.skilltype == (int)eSkillType.SKILL_KILL)
                        this.mInsts[i].OnBreak(reason);
                }
            }
        }

        /// <summary>
        /// Breaks every active instance with the order reason, whatever its type.
        /// </summary>
        public void BreakAll()
        {
            for (int i = 0; i < this.mInsts.Length; i++)
            {
                if (this.mInsts[i] != null && this.mInsts[i].IsActive())
                {
                    this.mInsts[i].OnBreak((int)eSkillBreakReason.BR_ORDER);
                }
            }
        }

        /// <summary>
        /// Same as BreakAll but leaves the given instance running, matched by reference.
        /// </summary>
        public void BreakOtherSkill(CSBUCSkillInst skillInst)
        {
            for (int i = 0; i < this.mInsts.Length; i++)
            {
                if (this.mInsts[i] != null && this.mInsts[i].IsActive() && this.mInsts[i] != skillInst)
                {
                    this.mInsts[i].OnBreak((int)eSkillBreakReason.BR_ORDER);
                }
            }
        }


        /// <summary>
        /// A later call for the same origin overwrites its mapping; SkillMappingStop removes it,
        /// and removing an absent id does nothing.
        /// </summary>
        public void SkillMappingStart(int originSkillID, int mappingSkillID)
        {
            this.skillMappings[originSkillID] = mappingSkillID;
        }

        public void SkillMappingStop(int originSkillID)
        {
            this.skillMappings.Remove(originSkillID);
        }


    }

}
