/*
 * Drives one skill cast of a battle unit from start to end. Begin loads the skill description and
 * its stage descriptions (IDs skillID*100+1, +2, … up to the first missing one). It also resolves
 * the first target and sends the start-of-attack message. Each OnUpdate scales time by the
 * attacker's attack speed, steps through the stages by prepare time and hit interval, and fires
 * delayed hits whose timers ran out. Stages fire either at once through TriggerOneHit, or later
 * through DelayedStage entries or a bullet that keeps a reference back to this instance. The cast
 * ends through Reset, directly or via OnBreak, which reverses the start-up messages and clears the
 * per-cast state.
 */
using System;
using System.Collections.Generic;
namespace CSU1CS
{
	public class CSBUCSkillInst
	{
		/// <summary>
		/// A hit waiting on a travel timer. target is set only for bounce hits, and
		/// recordPoint/curAttackCount only for stage_type 2, so the same object is reused as a
		/// position record in mRecordStagePoint.
		/// </summary>
		private class DelayedStage
		{
			/// <summary>
			/// Seconds left before the hit fires, counted down with unscaled delta.
			/// </summary>
			public double time;

			public CSCSkillStageDesc stage;

			public CSBattleUnit target;

			public int curAttackCount;

			public CSPoint2D recordPoint;
		}

		public int SkillID;

		public int SkillInstIdx;

		public bool mIsActive;

		/// <summary>
		/// Index into mStages. It can jump by effect_num, because the stages that follow are
		/// applied as extra effects of the current one.
		/// </summary>
		private int mCurStage;

		/// <summary>
		/// Stage clock in attack-speed-scaled seconds. It is not reset between stages of one cast.
		/// </summary>
		private double mStageTimer;

		private int mHitCount;

		private int mCurStageHitCount;

		/// <summary>
		/// Stage-clock time of the last trigger. Every prepare time and hit interval is measured
		/// from this, not from the stage start.
		/// </summary>
		private double mLastStageTime;

		/// <summary>
		/// Starts at attacktime and counts down in scaled seconds. When it goes below zero and no
		/// delayed hits remain, the cast ends, unless attacktime is negative.
		/// </summary>
		private double mAttackTimer;

		private CSPoint2D mTargetPos;

		private CSPoint2D mTargetDir;

		public CSCSkillSDesc mSkillSDesc;

		private int mCurTargetID;

		/// <summary>
		/// Taken from targeting_method_param3 for skilltype 2; otherwise zero.
		/// </summary>
		public double mCureReselectTick;

		/// <summary>
		/// Only advances for skilltype 2, using raw delta.
		/// </summary>
		public double mCureReselectTimer;

		private int mAttackerPlayerIdx;

		private bool mIsCommanderSkill;

		public CSBattleUnit attacker
		{
			get;
			private set;
		}

		public int m_CurStageHitCount
		{
			get
			{
				return this.mCurStageHitCount;
			}
		}

		private const double INV1000 = 0.001;

		public bool hasGetMultTargetBefore = false;

		/// <summary>
		/// Cached between bullets: it changes only when a bullet's target has unitFilter bit 32.
		/// </summary>
		private double lastBulletFlyHeight = 0.0;

		private double residueTime;

		private double maxRadius1;

		private double maxRadius2;

		private double diffuseSpeed;

		private CSCSkillStageDesc circleInfo;

		/// <summary>
		/// Stage descriptions loaded by Begin, in ID order.
		/// </summary>
		private List<CSCSkillStageDesc> mStages = new List<CSCSkillStageDesc>();

		/// <summary>
		/// Pending delayed hits, processed by UpdateDelayedStage.
		/// </summary>
		private List<CSBUCSkillInst.DelayedStage> mDelayedStages = new List<CSBUCSkillInst.DelayedStage>();

		/// <summary>
		/// Keeps delayed entries after they fire, so the points they captured can still be looked
		/// up. Entries leave this list only through GetDelayStageRecordPoint or Reset.
		/// </summary>
		private List<CSBUCSkillInst.DelayedStage> mRecordStagePoint = new List<CSBUCSkillInst.DelayedStage>();

		private CSBattleUnit mParent;

		private CheckSkillBreakFunc[] skillBreakFunc = new CheckSkillBreakFunc[6];

		/// <summary>
		/// Start of the current bounce leg, used to time the next bounce.
		/// </summary>
		public CSPoint2D lastPoint;

		public CSBattleUnit target = null;

		public CSBattleUnit nextTarget = null;

		/// <summary>
		/// Scratch values passed by ref when choosing a bounce target. The results are not read
		/// back here.
		/// </summary>
		public CSPoint2D tmppos;

		public CSPoint2D tmppos2;

		public CSPoint2D GetTargetPos()
		{
			return this.mTargetPos;
		}

		public CSBUCSkillInst(CSBattleUnit parent)
		{
			this.mParent = parent;
		}

		/// <summary>
		/// Work that needs attacker and mSkillSDesc (ending the heal, message 10) runs first,
		/// before those fields are cleared. Message 10 pairs with message 9 from Begin, under the
		/// same attacktime != 0 condition. When Begin bails out with no description, both
		/// conditions are false, so only the clearing happens.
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
				this.attacker.SendMsg(10, null);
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
			this.mRecordStagePoint.Clear();
		}

		/// <summary>
		/// The stage lookup stops at the first missing ID. For skillID 12, it reads 1201, 1202, …
		/// and a gap at 1203 ends the list even if 1204 exists.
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
			// Unknown skill: the instance is cleared right away and stays inactive, so OnUpdate
			// does nothing.
			if (this.mSkillSDesc == null)
			{
				this.Reset();
				return;
			}
			this.mIsCommanderSkill = isCommanderSkill;
			CSCSkillStageDesc sDescFromPlayerDBModifier = attacker.mgr.GetSkillStageDescFromPlayerDBModifier(attacker.playerIdx, skillID * 100 + 1);
			int stageCount = 0;
			while (sDescFromPlayerDBModifier != null)
			{
				stageCount++;
				this.mStages.Add(sDescFromPlayerDBModifier);
				sDescFromPlayerDBModifier = attacker.mgr.GetSkillStageDescFromPlayerDBModifier(attacker.playerIdx, skillID * 100 + stageCount + 1);
			}
			this.mCureReselectTick = 0.0;
			this.mCureReselectTimer = 0.0;
			// Heal skills mark their target as being healed. Reset later calls HealEnd on whatever
			// unit mCurTargetID then names.
			if (this.mSkillSDesc.skilltype == 2)
			{
				CSBattleUnit unitByID = attacker.mgr.GetUnitByID(targetID);
				unitByID.BeHealed();
				this.mCureReselectTick = (double)this.mSkillSDesc.targeting_method_param3;
			}
			this.mAttackTimer = (double)this.mSkillSDesc.attacktime;
			if (this.mAttackTimer != 0.0)
			{
				this.attacker.SendMsg(9, null);
			}
			// When a reject radius is set, selectable units around the target's position are
			// marked for this skill: the main target with 5, every other match with 2.
			if (this.mSkillSDesc.target_reject_radius > 0.0)
			{
				int filter1Compile;
				int filter2Compile;
				CSSkillTargetProc.TargetFilterToFilterInCellPartition(this.mSkillSDesc.target_filter, (int)attacker.LuaData.GetUnitAttr(emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out filter1Compile, out filter2Compile);
				CSBattleUnit unitByID2 = attacker.mgr.GetUnitByID(targetID);
				CSPoint2D curPos = unitByID2.GetCurPos();
				int[] unitIDsInCircle = CSBattleUnitArrayPool.AllocIntArrSkill();
				int unitInCircle = attacker.mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, this.mSkillSDesc.target_reject_radius, ref unitIDsInCircle, filter1Compile, filter2Compile, this.mSkillSDesc.target_filter_and, true);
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
			// Turns the attacker to face the target point, except when it targets itself.
			if (targetID != this.attacker.GetNetID())
			{
				CSPoint2D cSPoint2D = targetPos - this.attacker.GetCurPos();
				this.attacker.setCurDir((double)cSPoint2D.x, (double)cSPoint2D.y, 1);
			}
		}

		/// <summary>
		/// Sends the break event, which carries the parent's net ID and this instance's index, and
		/// message 49. It must run while attacker is still set, because Reset clears it at the end.
		/// </summary>
		public void OnBreak(int reason = 0)
		{
			this.attacker.EventQueue.LuaCSEID_SKILL_BREAK(this.mParent.GetNetID(), reason, this.SkillInstIdx);
			this.attacker.SendMsg(49, CSBUCMsgParamSkillBreak.Alloc(this.SkillID));
			this.attacker.MultTargetsLogic.ClearMultTargets();
			this.Reset();
		}

		/// <summary>
		/// Looks up a break check by skilltype. Skill types with no registered check never break
		/// here. The target passed in can be null if the unit is gone.
		/// </summary>
		private bool CheckTargetState(double delta)
		{
			CheckSkillBreakFunc checkSkillBreakFunc;
			if (CSGuideSkillBreakProc.funcs.TryGetValue(this.mSkillSDesc.skilltype, out checkSkillBreakFunc))
			{
				CSBattleUnit unitByID = this.attacker.mgr.GetUnitByID(this.mCurTargetID);
				return checkSkillBreakFunc(this, unitByID);
			}
			return true;
		}

		public void OnUpdate(double delta)
		{
			if (!this.mIsActive)
			{
				return;
			}
			// Catches a cast whose timer ran out on an earlier tick: it is cleared with Reset, so
			// no break event is sent. A negative attacktime turns off this check and the one after
			// the update.
			if (this.mAttackTimer < 0.0 && this.mDelayedStages.Count == 0 && (double)this.mSkillSDesc.attacktime >= 0.0)
			{
				this.Reset();
				return;
			}
			if (this.mSkillSDesc.skilltype == 2)
			{
				this.mCureReselectTimer += delta;
			}
			if (!this.CheckTargetState(delta))
			{
				this.OnBreak(0);
				return;
			}
			// The attack speed attribute is a percentage. ASPD 150 gives 1.5, so a 0.1 s tick
			// advances the attack and stage timers by 0.15 s.
			double aSPD = this.attacker.LuaData.GetUnitAttr(EUnitAttr.UNIT_ATTR_ASPD) * 0.01;
			double scaledDelta = delta * aSPD;
			this.mAttackTimer -= scaledDelta;
			// Delayed hits use unscaled delta, so their travel times do not depend on attack
			// speed.
			this.UpdateDelayedStage(delta);
			this.UpdateSkillStage(scaledDelta);
			// An expiry reached during this tick ends the cast through OnBreak, which sends the
			// break event and clears the multi-target list.
			if (this.mAttackTimer < 0.0 && this.mDelayedStages.Count == 0 && (double)this.mSkillSDesc.attacktime >= 0.0)
			{
				this.OnBreak(0);
				return;
			}
			// Runs only when the tick did not end the cast.
			CSBattleUnitArrayPool.RecycleArrSkill();
		}

		/// <summary>
		/// Worked case with prepare_time 200, hit_interval 100, hit_count 3, starting from zero. A
		/// tick reaching 0.35 fires at 0.2 and 0.3, then stops because 0.4 &gt; 0.35. The next
		/// tick, reaching 0.45, fires at 0.4 and moves on to the next stage. The method returns
		/// true while a stage remains.
		/// </summary>
		private bool UpdateSkillStage(double delta)
		{
			if (this.mStages.Count <= this.mCurStage)
			{
				return false;
			}
			CSCSkillStageDesc cSCSkillStageDesc = this.mStages[this.mCurStage];
			if (cSCSkillStageDesc == null)
			{
				return false;
			}
			// stageTimeNow is the stage-clock value after this tick; mLastStageTime trails it and advances
			// one prepare or interval step per trigger, so a large delta can fire several hits and
			// stages in one call.
			double stageTimeNow = this.mStageTimer + delta;
			this.mStageTimer += delta;
			while (cSCSkillStageDesc != null)
			{
				int hitCount = cSCSkillStageDesc.hit_count;
				// A hit_count of zero or below still fires once.
				if (hitCount <= 0)
				{
					hitCount = 1;
				}
				double prepareTime = cSCSkillStageDesc.prepare_time * 0.001;
				// The first hit of a stage waits prepare_time. Later hits each wait hit_interval.
				if (this.mCurStageHitCount == 0)
				{
					if (prepareTime + this.mLastStageTime <= stageTimeNow)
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
				for (int i = this.mCurStageHitCount; i <= hitCount - 1; i++)
				{
					if (this.mLastStageTime + (double)cSCSkillStageDesc.hit_interval * 0.001 > stageTimeNow)
					{
						break;
					}
					this.mLastStageTime += (double)cSCSkillStageDesc.hit_interval * 0.001;
					this.mCurStageHitCount++;
					this.TriggerStage(cSCSkillStageDesc);
				}
				// With effect_num 3, the current stage and the two after it count as one group, so
				// mCurStage moves forward by 3.
				if (this.mCurStageHitCount > hitCount - 1)
				{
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
					// The hit count is cleared for the next stage, so the loop re-enters the
					// prepare_time check with the same stageTimeNow.
					this.mCurStageHitCount = 0;
				}
				else
				{
					break;
				}
			}
			return cSCSkillStageDesc != null;
		}

		/// <summary>
		/// The loop runs backwards so RemoveAt does not skip entries. Bounce hits add new entries
		/// at the end during the loop. Those lie above i, so they wait until the next tick, and
		/// index i still points at the entry being removed.
		/// </summary>
		private void UpdateDelayedStage(double delta)
		{
			for (int i = this.mDelayedStages.Count - 1; i >= 0; i--)
			{
				CSBUCSkillInst.DelayedStage delayedStage = this.mDelayedStages[i];
				if (delayedStage == null)
				{
					this.mDelayedStages.RemoveAt(i);
				}
				else
				{
					delayedStage.time -= delta;
					if (delayedStage.time <= 0.0)
					{
						// A bounce entry moves the cast's current target, position and direction
						// to its unit. Later stages and bounces then start from there.
						if (delayedStage.target != null)
						{
							this.mCurTargetID = delayedStage.target.netID;
							this.mTargetPos = delayedStage.target.GetCurPos();
							this.mTargetDir = delayedStage.target.GetCurDir();
						}
						this.TriggerOneHit(delayedStage.stage);
						this.mDelayedStages.RemoveAt(i);
					}
				}
			}
		}

		/// <summary>
		/// Returns the point a stage_type 2 entry captured for this stage ID and attack count, and
		/// removes that record so it is used once. If nothing matches, or the search throws, it
		/// returns the current target position.
		/// </summary>
		public CSPoint2D GetDelayStageRecordPoint(int stageID, int attackCount)
		{
			try
			{
				for (int i = 0; i < this.mRecordStagePoint.Count; i++)
				{
					if (this.mRecordStagePoint[i].stage.id == stageID && this.mRecordStagePoint[i].curAttackCount == attackCount)
					{
						CSPoint2D recordPoint = this.mRecordStagePoint[i].recordPoint;
						this.mRecordStagePoint.Remove(this.mRecordStagePoint[i]);
						return recordPoint;
					}
				}
			}
			catch (Exception)
			{
				return this.mTargetPos;
			}
			return this.mTargetPos;
		}

		/// <summary>
		/// Returns the target of the newest record. An empty list makes the index throw, and then
		/// the result is null.
		/// </summary>
		public CSBattleUnit GetEjectionRecordUnit()
		{
			CSBattleUnit target;
			try
			{
				target = this.mRecordStagePoint[this.mRecordStagePoint.Count - 1].target;
			}
			catch (Exception)
			{
				target = null;
			}
			return target;
		}

		/// <summary>
		/// Stage types 1 and 2 become delayed hits. Type 4 starts a bounce chain. Type 3 launches a
		/// bullet. Any other type hits at once.
		/// </summary>
		private void TriggerStage(CSCSkillStageDesc stage)
		{
			// Hits fired earlier in the same update may have ended the cast. Then this returns
			// without doing anything.
			if (!this.mIsActive)
			{
				return;
			}
			if (stage.stage_type == 1 || stage.stage_type == 2)
			{
				double time = 1.0;
				// stage_param1 is a speed. At distance 10 and speed 5, the hit waits 2 s; with no
				// speed set, it waits 1 s.
				if (stage.stage_param1 > 0)
				{
					CSPoint2D curPos = this.attacker.GetCurPos();
					double distance = CSPoint2D.Distance(curPos, this.mTargetPos);
					time = distance / (double)stage.stage_param1;
				}
				CSBUCSkillInst.DelayedStage delayedStage = new CSBUCSkillInst.DelayedStage();
				delayedStage.stage = stage;
				delayedStage.time = time;
				// Type 2 picks its point now, when the stage triggers. curAttackCount already
				// includes this hit, because UpdateSkillStage increments before calling here.
				// Targeting method 36 later fetches the point by that count.
				if (delayedStage.stage.stage_type == 2)
				{
					CSPoint2D p = this.mTargetPos;
					CSPoint2D dir = this.mTargetPos - this.attacker.GetCurPos();
					CSBattleUnit unitByID = this.attacker.mgr.GetUnitByID(this.mCurTargetID);
					if (stage.targeting_method > 0)
					{
						unitByID = CSSkillTargetProc.GetBaseTargetAndPoint(stage.target_filter, stage.target_filter_and, stage.target_filter2, stage.targeting_method, this.attacker, stage.targeting_method_param1, stage.targeting_method_param2, stage.targeting_method_param3, stage.targeting_method_param4, this.SkillID, ref p, ref dir);
					}
					delayedStage.recordPoint = p;
					delayedStage.curAttackCount = this.mCurStageHitCount;
				}
				this.mDelayedStages.Add(delayedStage);
				this.mRecordStagePoint.Add(delayedStage);
				return;
			}
			if (stage.stage_type == 4)
			{
				// The bounce chain starts with a 0.2 s default delay. lastPoint becomes the start
				// of the first leg.
				double time = 0.2;
				if (stage.stage_param1 > 0)
				{
					CSPoint2D curPos2 = this.attacker.GetCurPos();
					double legDistance = CSPoint2D.Distance(curPos2, this.mTargetPos);
					time = legDistance / (double)stage.stage_param1;
				}
				CSBUCSkillInst.DelayedStage delayedStage2 = new CSBUCSkillInst.DelayedStage();
				delayedStage2.stage = stage;
				delayedStage2.time = time;
				this.lastPoint = this.mTargetPos;
				this.mDelayedStages.Add(delayedStage2);
				return;
			}
			if (stage.stage_type == 3)
			{
				CSPoint2D p2 = this.mTargetPos;
				CSPoint2D dir2 = this.mTargetPos - this.attacker.GetCurPos();
				CSBattleUnit unitByID2 = this.attacker.mgr.GetUnitByID(this.mCurTargetID);
				if (stage.targeting_method > 0)
				{
					unitByID2 = CSSkillTargetProc.GetBaseTargetAndPoint(stage.target_filter, stage.target_filter_and, stage.target_filter2, stage.targeting_method, this.attacker, stage.targeting_method_param1, stage.targeting_method_param2, stage.targeting_method_param3, stage.targeting_method_param4, this.SkillID, ref p2, ref dir2);
				}
				this.mTargetPos = p2;
				CSBulletInst cSBulletInst = this.attacker.BulletCtrl.AllocBullet();
				cSBulletInst.pos = this.attacker.GetCurPos();
				cSBulletInst.flyDir = p2 - cSBulletInst.pos;
				// A target on the attacker's own position gives no direction, so the bullet flies
				// along the current facing.
				if (cSBulletInst.flyDir.x == 0.0 && cSBulletInst.flyDir.y == 0.0)
				{
					cSBulletInst.flyDir = this.attacker.Movement.curDir;
				}
				else
				{
					this.attacker.Movement.LookAt(p2);
				}
				cSBulletInst.flyDir.Normalize();
				CSSkillTargetProc.TargetFilterToFilterInCellPartition(stage.target_filter, this.attacker.teamIdx, out cSBulletInst.teamFilter, out cSBulletInst.unitFilter);
				SkillInstParam skillInstParam = default(SkillInstParam);
				cSBulletInst.radius = 0.5;
				cSBulletInst.bulletMeshType = stage.stage_param3;
				cSBulletInst.bulletlenght = stage.stage_param4;
				cSBulletInst.bulletwidth = stage.stage_param5;
				// stage_param2 is a lifetime in milliseconds. Zero or below becomes 5 s.
				cSBulletInst.flyTimer = (double)stage.stage_param2 / 1000.0;
				if (cSBulletInst.flyTimer <= 0.0)
				{
					cSBulletInst.flyTimer = 5.0;
				}
				cSBulletInst.flySpeed = (double)stage.stage_param1;
				if (unitByID2 != null && (unitByID2.unitFilter & 32) > 0)
				{
					CSCUnitCDesc unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(unitByID2.GetResID());
					this.lastBulletFlyHeight = unitCDesc.fly_height;
				}
				cSBulletInst.flyHeight = 0.0;
				// For skills whose target filter has bit 32, the bullet climbs to the cached
				// height over its flight. At distance 10, speed 20 and height 3, it climbs for 0.5
				// s at 6 per second.
				if ((this.mSkillSDesc.target_filter & 32) > 0)
				{
					double flyTime = p2.Distance(cSBulletInst.pos) / cSBulletInst.flySpeed;
					cSBulletInst.flyHeightSpeed = this.lastBulletFlyHeight / flyTime;
				}
				else
				{
					cSBulletInst.flyHeightSpeed = 0.0;
				}
				cSBulletInst.skillStage = stage;
				// Stage 1201 fired as hit 2 gets ID 3201.
				cSBulletInst.uniqID = stage.id + this.mCurStageHitCount * 1000;
				skillInstParam.SkillID = this.SkillID;
				skillInstParam.SkillInstIdx = this.SkillInstIdx;
				skillInstParam.targetPos = this.mTargetPos;
				cSBulletInst.skillHitParam = this;
				return;
			}
			this.TriggerOneHit(stage);
		}

		/// <summary>
		/// Picks targets and a point for the stage, applies the hits and the extra effect stages,
		/// and reports them. It is called both for immediate stages and when delayed entries fire.
		/// </summary>
		private void TriggerOneHit(CSCSkillStageDesc stage)
		{
			CSBattleUnit[] targets = new CSBattleUnit[1];
			int targetCount = 0;
			CSGameObjMgr mgr = this.attacker.mgr;
			CSBattleUnit cSBattleUnit = this.attacker;
			if (cSBattleUnit == null)
			{
				return;
			}
			CSBattleUnit unitByID = mgr.GetUnitByID(this.mCurTargetID);
			CSPoint2D cSPoint2D = this.mTargetPos;
			CSPoint2D dir = this.mTargetPos - this.attacker.GetCurPos();
			// For targeting_method 1 on the skill, direction-based ranges use the attacker's
			// facing instead of the line to the target.
			if (this.mSkillSDesc.targeting_method == 1)
			{
				dir = this.attacker.GetCurDir();
			}
			// A type 1 delayed hit lands where the target is now, not where it was at launch.
			if (stage.stage_type == 1 && unitByID != null)
			{
				cSPoint2D = unitByID.GetCurPos();
			}
			// stage_param2 counts the bounces left. The copy below carries one fewer, so a value
			// of 3 gives hits carrying 3, 2, 1 and 0, and the chain stops at 0 or when no next
			// target is found. The delay uses the leg just finished, from lastPoint to mTargetPos,
			// not the distance to the next target.
			if (stage.stage_type == 4 && unitByID != null && stage.stage_param2 > 0)
			{
				double time = 0.2;
				if (stage.stage_param1 > 0)
				{
					double legDistance = CSPoint2D.Distance(this.lastPoint, this.mTargetPos);
					this.lastPoint = this.mTargetPos;
					time = legDistance / (double)stage.stage_param1;
				}
				CSCSkillStageDesc bounceStage = new CSCSkillStageDesc
				{
					id = stage.id,
					target_filter = stage.target_filter,
					hit_interval = stage.hit_interval,
					prepare_time = stage.prepare_time,
					hit_count = stage.hit_count,
					target_count = stage.target_count,
					stage_type = stage.stage_type,
					stage_param1 = stage.stage_param1,
					stage_param2 = stage.stage_param2,
					stage_param3 = stage.stage_param3,
					stage_param4 = stage.stage_param4,
					stage_param5 = stage.stage_param5,
					targeting_method = CSSkillTargetFuncs.TARGET_METHOD_RandomForEjectionHurt,
					targeting_method_param1 = stage.targeting_method_param1,
					targeting_method_param2 = stage.targeting_method_param2,
					targeting_method_param3 = stage.targeting_method_param3,
					range_type = stage.range_type,
					range_param1 = stage.range_param1,
					range_param2 = stage.range_param2,
					range_param3 = stage.range_param3,
					range_param4 = stage.range_param4,
					dmg_range_type = stage.dmg_range_type,
					effect_num = stage.effect_num,
					effect_param1 = stage.effect_param1,
					effect_param2 = stage.effect_param2,
					effect_param3 = stage.effect_param3,
					effect_param4 = stage.effect_param4,
					effect_param5 = stage.effect_param5,
					effect_param6 = stage.effect_param6,
					effect_param7 = stage.effect_param7,
					effect_param8 = stage.effect_param8,
					armor_eff_mods = stage.armor_eff_mods,
					target_filter_and = stage.target_filter_and,
					targeting_method_param4 = stage.targeting_method_param4,
					target_filter2 = stage.target_filter2,
					effect_type = stage.effect_type
				};
				bounceStage.stage_param2 -= 1;
				// The next target is searched around the unit just hit, with stage_param3 as the
				// targeting parameter.
				this.nextTarget = CSSkillTargetProc.GetBaseTargetAndPoint(bounceStage.target_filter, bounceStage.target_filter_and, bounceStage.target_filter2, bounceStage.targeting_method, unitByID, bounceStage.stage_param3, 0, 0, 0, bounceStage.id, ref this.tmppos, ref this.tmppos2);
				if (this.nextTarget != null)
				{
					CSBUCSkillInst.DelayedStage delayedStage = new CSBUCSkillInst.DelayedStage();
					delayedStage.stage = bounceStage;
					delayedStage.time = time;
					delayedStage.target = this.nextTarget;
					this.mDelayedStages.Add(delayedStage);
					this.target = this.nextTarget;
					this.nextTarget = null;
					this.mRecordStagePoint.Add(delayedStage);
				}
				cSPoint2D = unitByID.GetCurPos();
			}
			// Bounce copies keep the unit chosen for them. Every other stage with a targeting
			// method, and every type 2 stage, picks its target and point again here.
			if (stage.targeting_method != 0 && stage.targeting_method != CSSkillTargetFuncs.TARGET_METHOD_RandomForEjectionHurt)
			{
				unitByID = CSSkillTargetProc.GetBaseTargetAndPoint(stage.target_filter, stage.target_filter_and, stage.target_filter2, stage.targeting_method, cSBattleUnit, stage.targeting_method_param1, stage.targeting_method_param2, stage.targeting_method_param3, stage.targeting_method_param4, this.SkillID, ref cSPoint2D, ref dir);
			}
			else if (stage.stage_type == 2)
			{
				unitByID = CSSkillTargetProc.GetBaseTargetAndPoint(stage.target_filter, stage.target_filter_and, stage.target_filter2, stage.targeting_method, cSBattleUnit, stage.targeting_method_param1, stage.targeting_method_param2, stage.targeting_method_param3, stage.targeting_method_param4, this.SkillID, ref cSPoint2D, ref dir);
			}
			if (stage.targeting_method == CSSkillTargetFuncs.TARGET_METHOD_aimultitarget)
			{
				targets = this.attacker.MultTargetsLogic.GetMultTargetsArray();
				targetCount = targets.Length;
			}
			else if (stage.targeting_method == CSSkillTargetFuncs.TARGET_METHOD_selected_multi_targets)
			{
				if (stage.range_type == 0)
				{
					targets = this.attacker.MultTargetsLogic.GetMultTargetsArray();
					targetCount = targets.Length;
				}
				else
				{
					targets = this.attacker.MultTargetsLogic.GetMultTargetsArray();
					// Finds targets in range around each selected unit and merges them by
					// reference, keeping the order found. A gives {A,C} and B gives {C,B}, so the
					// merged list is {A,C,B}.
					List<CSBattleUnit> list = new List<CSBattleUnit>();
					int mergedCount = 0;
					for (int i = 0; i < targets.Length; i++)
					{
						int foundCount = 0;
						CSBattleUnit[] foundTargets = CSSkillTargetProc.FindTargetBySkillWithStage(out foundCount, stage, this.attacker, targets[i], targets[i].GetCurPos(), default(CSPoint2D));
						for (int j = 0; j < foundCount; j++)
						{
							bool alreadyMerged = false;
							for (int k = 0; k < mergedCount; k++)
							{
								if (list[k] == foundTargets[j])
								{
									alreadyMerged = true;
									break;
								}
							}
							if (!alreadyMerged)
							{
								list.Add(foundTargets[j]);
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
				// The returned array can be longer than targetCount. Only the first targetCount
				// entries are used.
				targets = CSSkillTargetProc.FindTargetBySkillWithStage(out targetCount, stage, this.attacker, unitByID, cSPoint2D, dir);
			}
			int effect_num = stage.effect_num;
			for (int l = 0; l < targetCount; l++)
			{
				CSBattleUnit cSBattleUnit2 = targets[l];
				SkillInstParam skillParam = default(SkillInstParam);
				skillParam.SkillID = this.SkillID;
				skillParam.SkillInstIdx = this.SkillInstIdx;
				skillParam.targetPos = this.mTargetPos;
				// If the cast stopped during this loop, the remaining targets are not hit, but
				// their stage events are still sent.
				if (cSBattleUnit2 != null && this.mIsActive)
				{
					if (stage.targeting_method == 36)
					{
						CSPoint2D delayStageRecordPoint = this.GetDelayStageRecordPoint(stage.id, this.mCurStageHitCount);
						CSSkillProc.Hit(this, this.attacker, cSBattleUnit2, stage, delayStageRecordPoint);
					}
					else
					{
						CSSkillProc.Hit(this, this.attacker, cSBattleUnit2, stage, cSPoint2D);
					}
				}
				this.attacker.EventQueue.LuaCSEID_SKILL_STAGE_DEC(this.attacker.netID, cSPoint2D.x, cSPoint2D.y, stage.id, 0);
				// Extra effect stages use the following IDs. For stage 1201 with effect_num 3,
				// these are 1202 and 1203, applied once for each target.
				for (int n = 2; n <= effect_num; n++)
				{
					int skillStageID = stage.id + n - 1;
					CSCSkillStageDesc sDescFromPlayerDBModifier = this.attacker.mgr.GetSkillStageDescFromPlayerDBModifier(this.attacker.playerIdx, skillStageID);
					if (sDescFromPlayerDBModifier != null && this.mIsActive)
					{
						// An extra stage with its own, different targeting method runs as a full
						// nested hit with its own target search, instead of hitting this target.
						if (sDescFromPlayerDBModifier.targeting_method != 0 && sDescFromPlayerDBModifier.targeting_method != stage.targeting_method)
						{
							this.TriggerOneHit(sDescFromPlayerDBModifier);
						}
						else
						{
							if (sDescFromPlayerDBModifier.targeting_method == 36)
							{
								CSPoint2D delayStageRecordPoint2 = this.GetDelayStageRecordPoint(sDescFromPlayerDBModifier.id, this.mCurStageHitCount);
								CSSkillProc.Hit(this, this.attacker, cSBattleUnit2, sDescFromPlayerDBModifier, delayStageRecordPoint2);
							}
							else
							{
								CSSkillProc.Hit(this, this.attacker, cSBattleUnit2, sDescFromPlayerDBModifier, cSPoint2D);
							}
							this.attacker.EventQueue.LuaCSEID_SKILL_STAGE_DEC(this.attacker.netID, cSPoint2D.x, cSPoint2D.y, stage.id, 0);
						}
					}
				}
			}
			// Reports all targets of this hit together, after the per-target stage events.
			this.attacker.EventQueue.LuaCSEID_ATTACK_STAGE(cSPoint2D.x, cSPoint2D.y, targets, targetCount, this.SkillInstIdx);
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
		/// Returns null after the last stage, or before any stages are loaded.
		/// </summary>
		public CSCSkillStageDesc GetCurrStage()
		{
			if (this.mCurStage < 0 || this.mCurStage >= this.mStages.Count)
			{
				return null;
			}
			return this.mStages[this.mCurStage];
		}

		public int GetTargetID()
		{
			return this.mCurTargetID;
		}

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
