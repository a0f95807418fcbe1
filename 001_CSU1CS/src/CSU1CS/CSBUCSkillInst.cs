/*
 * Runs one skill cast by a battle unit as a timed chain of stages. Begin loads the skill
 * descriptor and its stages, turns the attacker toward the target and sends a start message.
 * OnUpdate advances a stage clock scaled by attack speed and fires each stage's hits through
 * TriggerStage. TriggerStage either hits at once through TriggerOneHit or queues a DelayedStage,
 * which an unscaled countdown fires later. TriggerOneHit picks the targets and hands each one to
 * CSSkillProc.Hit. Reset clears the cast when the attack timer expires with no delayed hits
 * pending, when OnBreak runs, or when Begin finds no descriptor; Begin must come before OnUpdate.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    public class CSBUCSkillInst
    {
        /// <summary>
        /// A hit waiting on its countdown: time is lowered by the unscaled tick delta, and the
        /// stage fires through TriggerOneHit once time reaches zero or below.
        /// </summary>
        private class DelayedStage
        {
            public double time;

            public CSCSkillStageDesc stage;

            public CSBattleUnit target;
        }

        public int SkillID;

        public int SkillInstIdx;

        /// <summary>
        /// Set by Begin and cleared by Reset. OnUpdate does nothing while it is false, and
        /// TriggerStage and TriggerOneHit land no hits.
        /// </summary>
        public bool mIsActive;

        private const double INV1000 = 0.001;

        /// <summary>
        /// Index into mStages of the stage being timed. It can jump by more than one, and it is at
        /// or past mStages.Count once every stage is done.
        /// </summary>
        private int mCurStage;

        /// <summary>
        /// Scaled time accumulated since Begin across all stages. It is not reset between stages,
        /// and every prepare and hit deadline is measured against it.
        /// </summary>
        private double mStageTimer;

        private int mHitCount;

        /// <summary>
        /// Hits already fired in the current stage. Zero means the stage's first hit, which is
        /// gated by prepare_time, has not fired yet.
        /// </summary>
        private int mCurStageHitCount;

        /// <summary>
        /// Stage-clock time of the most recent hit, so each prepare_time or hit_interval is counted
        /// from the previous hit rather than from the start of the stage.
        /// </summary>
        private double mLastStageTime;

        /// <summary>
        /// Starts at the descriptor's attacktime and drops by the scaled delta each tick. Once it
        /// is below zero and no delayed hits are left, OnUpdate resets the instance.
        /// </summary>
        private double mAttackTimer;

        private CSPoint2D mTargetPos;

        private CSPoint2D mTargetDir;

        public CSCSkillSDesc mSkillSDesc;

        private int mCurTargetID;

        /// <summary>
        /// Set from targeting_method_param3 for skilltype 2 and zero otherwise. The timer beside it
        /// accumulates unscaled delta only for that skill type, and Begin and Reset zero it.
        /// </summary>
        public double mCureReselectTick;

        public double mCureReselectTimer;

        private int mAttackerPlayerIdx;

        private bool mIsCommanderSkill;

        public bool hasGetMultTargetBefore;

        /// <summary>
        /// The unit that owns this instance, fixed at construction, while attacker is set for each
        /// cast by Begin. OnBreak reports the owner's net ID.
        /// </summary>
        private CSBattleUnit mParent;

        private CheckSkillBreakFunc[] skillBreakFunc = new CheckSkillBreakFunc[6];

        /// <summary>
        /// Stage descriptors in order. Index i holds stage ID skillID*100+i+1, and TriggerOneHit's
        /// follow-up lookups by consecutive ID rely on that order.
        /// </summary>
        private List<CSCSkillStageDesc> mStages = new List<CSCSkillStageDesc>();

        /// <summary>
        /// Pending hits from stage types 1 and 2. The attack timer cannot end the cast while this
        /// list is non-empty.
        /// </summary>
        private List<DelayedStage> mDelayedStages = new List<DelayedStage>();

        public CSBattleUnit attacker
        {
            get;
            private set;
        }

        public CSBUCSkillInst(CSBattleUnit parent)
        {
            this.mParent = parent;
        }

        public CSPoint2D GetTargetPos()
        {
            return this.mTargetPos;
        }

        /// <summary>
        /// Ends the cast. The HealEnd and message-10 calls read mSkillSDesc, mCurTargetID and
        /// attacker, so they must run before those fields are cleared below. When Begin calls this
        /// because no descriptor was found, both checks are skipped. Message 10 is only sent when
        /// attacktime is nonzero, the same condition under which Begin sends message 9.
        /// </summary>
        private void Reset()
        {
            if (this.mSkillSDesc != null && this.mSkillSDesc.skilltype == 2)
            {
                CSBattleUnit unitByID = this.attacker.mgr.GetUnitByID(this.mCurTargetID);
                if (unitByID != null)
                {
                    unitByID.HealEnd();
                }
                this.mCureReselectTimer = 0.0;
            }
            if (this.mSkillSDesc != null && this.mSkillSDesc.attacktime != 0.0)
            {
                CSBUCMsgParamSkillCast param = null;
                this.attacker.SendMsg(10, param);
            }
            this.mIsActive = false;
            this.mStageTimer = 0.0;
            this.mLastStageTime = 0.0;
            this.SkillID = 0;
            this.attacker = null;
            this.SkillInstIdx = 0;
            this.mHitCount = 0;
            this.mCurStageHitCount = 0;
            this.mCurStage = 0;
            this.mSkillSDesc = null;
            this.mStages.Clear();
            this.mAttackerPlayerIdx = 0;
            this.mIsCommanderSkill = false;
            this.mDelayedStages.Clear();
            this.hasGetMultTargetBefore = false;
        }

        /// <summary>
        /// Starts a cast. Timers, target and stage list are set before the descriptor lookup, so a
        /// failed lookup goes through Reset and leaves the instance inactive.
        /// </summary>
        public void Begin(int skillID, int skillInstIdx, CSBattleUnit attacker, int targetID, CSPoint2D targetPos, bool isCommanderSkill)
        {
            this.mStageTimer = 0.0;
            this.mLastStageTime = 0.0;
            this.SkillID = skillID;
            this.attacker = attacker;
            this.SkillInstIdx = skillInstIdx;
            this.mCurStageHitCount = 0;
            this.mCurStage = 0;
            this.mIsActive = true;
            this.mCurTargetID = targetID;
            this.mTargetPos = targetPos;
            this.mStages.Clear();
            this.hasGetMultTargetBefore = false;
            this.mAttackerPlayerIdx = attacker.GetPlayerIdx();
            this.mSkillSDesc = attacker.mgr.GetSkillSDescFromPlayerDBModifier(this.mAttackerPlayerIdx, skillID);
            if (this.mSkillSDesc == null)
            {
                this.Reset();
            }
            else
            {
                this.mIsCommanderSkill = isCommanderSkill;
                // Stage IDs are skillID*100 plus a 1-based stage number and are read until the
                // first one missing. For skillID 12 this loads 1201, 1202 and so on up to the
                // first gap, so a skill with no 1201 has no stages.
                CSCSkillStageDesc orAddSkillStageDesc = attacker.mgr.GetSkillStageDescFromPlayerDBModifier(attacker.playerIdx, skillID * 100 + 1);
                int stageCount = 0;
                while (orAddSkillStageDesc != null)
                {
                    stageCount++;
                    this.mStages.Add(orAddSkillStageDesc);
                    orAddSkillStageDesc = attacker.mgr.GetSkillStageDescFromPlayerDBModifier(attacker.playerIdx, skillID * 100 + stageCount + 1);
                }
                this.mCureReselectTick = 0.0;
                this.mCureReselectTimer = 0.0;
                // For skilltype 2 the initial target gets BeHealed, which pairs with the HealEnd
                // that Reset calls on whatever mCurTargetID holds at that time.
                if (this.mSkillSDesc.skilltype == 2)
                {
                    CSBattleUnit unitByID = attacker.mgr.GetUnitByID(targetID);
                    unitByID.BeHealed();
                    this.mCureReselectTick = this.mSkillSDesc.targeting_method_param3;
                }
                this.mAttackTimer = this.mSkillSDesc.attacktime;
                if (this.mAttackTimer != 0.0)
                {
                    CSBUCMsgParamSkillCast param = null;
                    attacker.SendMsg(9, param);
                }
                // With a positive target_reject_radius, each unit within that radius of the target
                // unit that passes the selectability checks and both filters gets a select-mark
                // count for this skill: 5 for the chosen target itself and 2 for any other unit.
                if (this.mSkillSDesc.target_reject_radius > 0.0)
                {
                    int filter1Compile;
                    int filter2Compile;
                    CSSkillTargetProc.TargetFilterToFilterInCellPartition(this.mSkillSDesc.target_filter, (int)attacker.LuaData.GetUnitAttr(AttrType.ATTR_RACE_TYPE), out filter1Compile, out filter2Compile);
                    CSBattleUnit unitByID2 = attacker.mgr.GetUnitByID(targetID);
                    CSPoint2D cSPoint2D = unitByID2.GetCurPos();
                    int[] unitIDsInCircle = CSBattleUnitArrayPool.AllocIntArrSkill();
                    int unitInCircle = attacker.mgr.cellpartition.GetUnitInCircle(cSPoint2D.x, cSPoint2D.y, this.mSkillSDesc.target_reject_radius, ref unitIDsInCircle, filter1Compile, filter2Compile, this.mSkillSDesc.target_filter_and);
                    for (int i = 0; i < unitInCircle; i++)
                    {
                        CSBattleUnit unitByID3 = attacker.mgr.GetUnitByID(unitIDsInCircle[i]);
                        if (unitByID3 != null && CSSkillTargetProc.TargetSelectable(unitByID3, false, false) && CSSkillTargetProc.SkillSelectable(attacker, unitByID3) && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, unitByID3, this.mSkillSDesc.target_filter2))
                        {
                            if (unitIDsInCircle[i] == targetID)
                            {
                                unitByID3.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 5);
                            }
                            else
                            {
                                unitByID3.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 2);
                            }
                        }
                    }
                }
                // Turns the attacker toward targetPos unless it targets itself; the direction
                // passed is the raw offset of targetPos from the attacker's position.
                if (targetID != this.attacker.GetNetID())
                {
                    CSPoint2D cSPoint2D2 = targetPos - this.attacker.GetCurPos();
                    this.attacker.setCurDir(cSPoint2D2.x, cSPoint2D2.y, 1);
                }
            }
        }

        /// <summary>
        /// Reports the break and clears the multi-targets while attacker is still set, then resets.
        /// OnUpdate passes reason 0.
        /// </summary>
        public void OnBreak(int reason = 0)
        {
            this.attacker.EventQueue.LuaCSEID_SKILL_BREAK(this.mParent.GetNetID(), reason, this.SkillInstIdx);
            this.attacker.SendMsg(49, CSBUCMsgParamSkillBreak.Alloc(this.SkillID));
            this.attacker.MultTargetsLogic.ClearMultTargets();
            this.Reset();
        }

        /// <summary>
        /// Looks up a break checker keyed by skilltype and passes it the current target, which may
        /// be null if the ID no longer resolves. Skill types with no registered checker never break
        /// here.
        /// </summary>
        private bool CheckTargetState(double delta)
        {
            CheckSkillBreakFunc checkSkillBreakFunc = null;
            if (CSGuideSkillBreakProc.funcs.TryGetValue(this.mSkillSDesc.skilltype, out checkSkillBreakFunc))
            {
                CSBattleUnit unitByID = this.attacker.mgr.GetUnitByID(this.mCurTargetID);
                return checkSkillBreakFunc(this, unitByID);
            }
            return true;
        }

        /// <summary>
        /// Each active tick either resets, breaks or advances. A reset needs three things: the
        /// timer below zero, no delayed hits, and a non-negative attacktime, so a negative
        /// attacktime never ends the cast through the timer. With attacktime 0 and a positive
        /// attack speed, the first tick drops the timer below zero and the next tick resets.
        /// </summary>
        public void OnUpdate(double delta)
        {
            if (this.mIsActive)
            {
                if (this.mAttackTimer < 0.0 && this.mDelayedStages.Count == 0 && this.mSkillSDesc.attacktime >= 0.0)
                {
                    this.Reset();
                }
                else
                {
                    if (this.mSkillSDesc.skilltype == 2)
                    {
                        this.mCureReselectTimer += delta;
                    }
                    if (!this.CheckTargetState(delta))
                    {
                        this.OnBreak(0);
                    }
                    else
                    {
                        // Attack speed is stored times 10000. A value of 15000 gives 1.5, so a 0.1
                        // tick moves the stage clock and the attack timer by 0.15, while delayed
                        // hits still count down by the unscaled 0.1.
                        double aSPD = this.attacker.LuaData.GetUnitAttr(AttrType.ATTR_ATTACK_SPEED) * 0.0001;
                        double scaledDelta = delta * aSPD;
                        this.mAttackTimer -= scaledDelta;
                        this.UpdateDelayedStage(delta);
                        this.UpdateSkillStage(scaledDelta);
                        CSBattleUnitArrayPool.RecycleArrSkill();
                    }
                }
            }
        }

        /// <summary>
        /// Advances the stage clock by delta and fires each hit whose time has come, several in one
        /// call if needed to catch up, and returns true while a stage remains. Example:
        /// prepare_time 200, hit_count 3, hit_interval 100, clock at 0.35; hits fire at 0.2 and
        /// 0.3, then the loop stops. Once the clock passes 0.4 the third hit fires, and the next
        /// stage's prepare_time counts from 0.4.
        /// </summary>
        private bool UpdateSkillStage(double delta)
        {
            bool result;
            if (this.mStages.Count <= this.mCurStage)
            {
                result = false;
            }
            else
            {
                CSCSkillStageDesc cSCSkillStageDesc = this.mStages[this.mCurStage];
                if (cSCSkillStageDesc == null)
                {
                    result = false;
                }
                else
                {
                    this.mStageTimer += delta;
                    while (cSCSkillStageDesc != null)
                    {
                        // A hit_count of zero or less still means one hit, the one triggered after
                        // prepare_time.
                        int hitCount = cSCSkillStageDesc.hit_count;
                        if (hitCount <= 0)
                        {
                            hitCount = 1;
                        }
                        double prepareTime = cSCSkillStageDesc.prepare_time * 0.001;
                        if (this.mCurStageHitCount == 0)
                        {
                            if (prepareTime + this.mLastStageTime <= this.mStageTimer)
                            {
                                this.mLastStageTime += prepareTime;
                                this.mCurStageHitCount++;
                                this.TriggerStage(cSCSkillStageDesc);
                            }
                            else
                            {
                                break;
                            }
                        }
                        if (cSCSkillStageDesc != null)
                        {
                            // With hit_count 1 this loop does not run, and the stage completes
                            // right after its prepare hit.
                            for (int i = this.mCurStageHitCount; i <= hitCount - 1; i++)
                            {
                                if (this.mLastStageTime + 0.001 * (double)cSCSkillStageDesc.hit_interval > this.mStageTimer)
                                {
                                    break;
                                }
                                this.mLastStageTime += 0.001 * (double)cSCSkillStageDesc.hit_interval;
                                this.mCurStageHitCount++;
                                this.TriggerStage(cSCSkillStageDesc);
                            }
                            if (this.mCurStageHitCount <= hitCount - 1)
                            {
                                break;
                            }
                            // A positive effect_num skips that many stages, because TriggerOneHit
                            // already applies the next effect_num-1 stages as follow-ups of this
                            // one; otherwise the next stage follows.
                            if (cSCSkillStageDesc.effect_num > 0)
                            {
                                this.mCurStage += cSCSkillStageDesc.effect_num;
                            }
                            else
                            {
                                this.mCurStage++;
                            }
                            if (this.mCurStage < this.mStages.Count)
                            {
                                cSCSkillStageDesc = this.mStages[this.mCurStage];
                            }
                            else
                            {
                                cSCSkillStageDesc = null;
                            }
                            this.mCurStageHitCount = 0;
                        }
                    }
                    result = (cSCSkillStageDesc != null);
                }
            }
            return result;
        }

        /// <summary>
        /// Walks backward so RemoveAt does not shift entries still to be visited. Expired entries
        /// go straight to TriggerOneHit rather than TriggerStage, so they are never queued again.
        /// </summary>
        private void UpdateDelayedStage(double delta)
        {
            for (int i = this.mDelayedStages.Count - 1; i >= 0; i--)
            {
                DelayedStage delayedStage = this.mDelayedStages[i];
                if (delayedStage == null)
                {
                    this.mDelayedStages.RemoveAt(i);
                }
                else
                {
                    delayedStage.time -= delta;
                    if (delayedStage.time <= 0.0)
                    {
                        this.TriggerOneHit(delayedStage.stage);
                        this.mDelayedStages.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Stage types 1 and 2 are delayed by the travel time from the attacker's current position
        /// to mTargetPos at stage_param1 per time unit, or by 1.0 when stage_param1 is not
        /// positive. A distance of 300 at 600 gives 0.5. Other types hit at once, and nothing
        /// happens while the instance is inactive.
        /// </summary>
        private void TriggerStage(CSCSkillStageDesc stage)
        {
            if (this.mIsActive)
            {
                if (stage.stage_type == 1 || stage.stage_type == 2)
                {
                    double time = 1.0;
                    if (stage.stage_param1 > 0)
                    {
                        CSPoint2D cSPoint2D = this.attacker.GetCurPos();
                        double distance = CSPoint2D.Distance(cSPoint2D, this.mTargetPos);
                        time = distance / (double)stage.stage_param1;
                    }
                    DelayedStage item = new DelayedStage
                    {
                        stage = stage,
                        time = time
                    };
                    this.mDelayedStages.Add(item);
                }
                else
                {
                    this.TriggerOneHit(stage);
                }
            }
        }

        /// <summary>
        /// Resolves this stage's impact point, direction and targets, hits each target, then
        /// reports the stage with its target list. The point defaults to mTargetPos. The direction
        /// defaults to the offset from the attacker to that point, or to the attacker's facing when
        /// the skill's targeting_method is 1.
        /// </summary>
        private void TriggerOneHit(CSCSkillStageDesc stage)
        {
            CSBattleUnit[] targets = new CSBattleUnit[1];
            int targetCount = 0;
            CSBattleUnit cSBattleUnit = (this.attacker == null) ? null : this.attacker;
            if (cSBattleUnit != null)
            {
                CSBattleUnit unitByID = cSBattleUnit.mgr.GetUnitByID(this.mCurTargetID);
                CSPoint2D cSPoint2D = this.mTargetPos;
                CSPoint2D cSPoint2D2 = this.mTargetPos - this.attacker.GetCurPos();
                if (this.mSkillSDesc.targeting_method == 1)
                {
                    cSPoint2D2 = this.attacker.GetCurDir();
                }
                // Stage type 1 uses the target unit's position at the moment of the hit, so a
                // delayed hit follows a moving target.
                if (stage.stage_type == 1 && unitByID != null)
                {
                    cSPoint2D = unitByID.GetCurPos();
                }
                // A nonzero stage targeting_method replaces the base target and may rewrite the
                // point and direction through the ref arguments.
                if (stage.targeting_method != 0)
                {
                    unitByID = CSSkillTargetProc.GetBaseTargetAndPoint(stage.target_filter, stage.target_filter_and, stage.target_filter2, stage.targeting_method, cSBattleUnit, stage.targeting_method_param1, stage.targeting_method_param2, stage.targeting_method_param3, stage.targeting_method_param4, this.SkillID, ref cSPoint2D, ref cSPoint2D2);
                }
                // Methods 10 and 16 take the attacker's multi-target list. For 16 with a nonzero
                // range_type, targets are searched around each listed unit and merged, keeping
                // each unit once by reference. Any other method needs a base unit; without one,
                // targetCount stays 0 and only the final event is sent.
                if (stage.targeting_method == 10)
                {
                    targets = cSBattleUnit.MultTargetsLogic.GetMultTargetsArray();
                    targetCount = targets.Length;
                }
                else if (stage.targeting_method == 16)
                {
                    if (stage.range_type == 0)
                    {
                        targets = cSBattleUnit.MultTargetsLogic.GetMultTargetsArray();
                        targetCount = targets.Length;
                    }
                    else
                    {
                        targets = cSBattleUnit.MultTargetsLogic.GetMultTargetsArray();
                        List<CSBattleUnit> list = new List<CSBattleUnit>();
                        int mergedCount = 0;
                        for (int j = 0; j < targets.Length; j++)
                        {
                            CSPoint2D a = targets[j].GetCurPos();
                            int foundCount = 0;
                            CSBattleUnit[] foundTargets = CSSkillTargetProc.FindTargetBySkillWithStage(out foundCount, stage, this.attacker, targets[j], targets[j].GetCurPos(), default(CSPoint2D));
                            for (int k = 0; k < foundCount; k++)
                            {
                                bool alreadyMerged = false;
                                for (int l = 0; l < mergedCount; l++)
                                {
                                    if (object.ReferenceEquals(list[l], foundTargets[k]))
                                    {
                                        alreadyMerged = true;
                                        break;
                                    }
                                }
                                if (!alreadyMerged)
                                {
                                    list.Add(foundTargets[k]);
                                    mergedCount++;
                                }
                            }
                        }
                        targetCount = mergedCount;
                        targets = list.ToArray();
                    }
                }
                else if (unitByID != null)
                {
                    targets = CSSkillTargetProc.FindTargetBySkillWithStage(out targetCount, stage, this.attacker, unitByID, cSPoint2D, cSPoint2D2);
                }
                // For each target, stages id+1 through id+effect_num-1 run as follow-ups;
                // effect_num 3 on stage 1201 gives 1202 and 1203. A follow-up with its own nonzero
                // targeting_method, different from this stage's, recurses into TriggerOneHit once
                // per target of this stage. Otherwise it is applied to the same target at the same
                // point. mIsActive is checked before each hit, so nothing lands once the instance
                // is reset.
                int effect_num = stage.effect_num;
                for (int m = 0; m < targetCount; m++)
                {
                    CSBattleUnit canceller = targets[m];
                    if (canceller != null && this.mIsActive)
                    {
                        CSSkillProc.Hit(this, this.attacker, canceller, stage, cSPoint2D);
                    }
                    this.attacker.EventQueue.LuaCSEID_SKILL_STAGE_DEC(this.attacker.netID, cSPoint2D.x, cSPoint2D.y, stage.id, 0);
                    for (int n = 2; n <= effect_num; n++)
                    {
                        int skillStageID = stage.id + n - 1;
                        CSCSkillStageDesc skillStageDescFromPlayerDBModifier = this.attacker.mgr.GetSkillStageDescFromPlayerDBModifier(this.attacker.playerIdx, skillStageID);
                        if (skillStageDescFromPlayerDBModifier != null && this.mIsActive)
                        {
                            if (skillStageDescFromPlayerDBModifier.targeting_method != 0 && skillStageDescFromPlayerDBModifier.targeting_method != stage.targeting_method)
                            {
                                this.TriggerOneHit(skillStageDescFromPlayerDBModifier);
                            }
                            else
                            {
                                CSSkillProc.Hit(this, this.attacker, canceller, skillStageDescFromPlayerDBModifier, cSPoint2D);
                                this.attacker.EventQueue.LuaCSEID_SKILL_STAGE_DEC(this.attacker.netID, cSPoint2D.x, cSPoint2D.y, stage.id, 0);
                            }
                        }
                    }
                }
                this.attacker.EventQueue.LuaCSEID_ATTACK_STAGE(cSPoint2D.x, cSPoint2D.y, targets, targetCount, this.SkillInstIdx);
            }
        }

        public int GetSkillID()
        {
            return this.SkillID;
        }

        public int GetAttackerPlayerIdx()
        {
            return this.mAttackerPlayerIdx;
        }

        /// <summary>
        /// Returns null when the index is out of range, which includes after the last stage has
        /// finished.
        /// </summary>
        public CSCSkillStageDesc GetCurrStage()
        {
            CSCSkillStageDesc result;
            if (this.mCurStage < 0 || this.mCurStage >= this.mStages.Count)
            {
                result = null;
            }
            else
            {
                result = this.mStages[this.mCurStage];
            }
            return result;
        }

        public int GetTargetID()
        {
            return this.mCurTargetID;
        }

        /// <summary>
        /// Changes the unit that later hits use as their base target, that the break check
        /// receives, and that Reset calls HealEnd on for skilltype 2.
        /// </summary>
        public void SetTargetID(int id)
        {
            this.mCurTargetID = id;
        }

        public bool IsActive()
        {
            return this.mIsActive;
        }
    }
}
