/*
 * Runs one battle unit's skills. Init builds a cooldown record for each configured skill and sorts
 * them by descending priority. ManualUpdate ticks cooldowns each frame, fires trigger checkpoints
 * and advances running skill instances. Trigger events, AI requests and CastBestSkill walk the
 * records in priority order and cast the first skill whose cooldowns, target and range checks
 * pass. A cast runs in one slot of a fixed pool of instances. The static CSBattleUnitArrayPool
 * hands out scratch arrays, and ManualUpdate resets them at the end of each frame. Init must run
 * first because it creates the dictionaries and list the other methods use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CSU1CS
{
	public class CSSkillInstPool : CSBUCBase
	{
		/// <summary>
		/// Caps concurrent instances: slots are created lazily and reused once inactive, and
		/// BeginSkill drops a cast when all ten are still active.
		/// </summary>
		const int MAX_INST = 10;
		CSBUCSkillInst[] mInsts = new CSBUCSkillInst[MAX_INST];
		#region state
		double timer = 0;
		/// <summary>
		/// Mirror of the manual skill's remaining cooldown, copied from its record on every
		/// ManualUpdate tick.
		/// </summary>
		double manualSkillCD = 0;
		int attackerId;
		/// <summary>
		/// Origin skill ID to replacement ID, filled by SkillMappingStart; an entry here wins over
		/// CSSkillMapCalc and is returned without further hops.
		/// </summary>
		Dictionary<int, int> skillMappings;
		/// <summary>
		/// Holds each trigger event used by at least one loaded skill, so NoticeTriggerSkill can
		/// reject other events without scanning the records.
		/// </summary>
		Dictionary<int, bool> skillTriggerTable;
		int manualSkillID;
		/// <summary>
		/// Sorted by descending priority after Init; every casting scan stops at the first eligible
		/// record, so order decides which skill wins.
		/// </summary>
		List<SkillCDData> skillsCDs;
		CSBattleUnit ownerAsBattleUnit;
		#endregion
		/// <summary>
		/// cd counts down after a cast; battleCD counts down only while the owner has a target and
		/// snaps back to totalBattleCD when it has none; a triggerCountLimit of zero or less means
		/// unlimited triggers.
		/// </summary>
		class SkillCDData
		{
			public int skillID;
			public CSCSkillSDesc skillSDesc;
			public int priority;
			public double cd;
			public double battleCD;
			public double totalBattleCD;
			public int triggerCounter;
			public int triggerCountLimit;
		}
		/// <summary>
		/// Resets all per-battle state and rebuilds the records from the unit's static skill list.
		/// It relies on skills_priorities running parallel to skills.
		/// </summary>
		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
			this.ownerAsBattleUnit = owner as CSBattleUnit;
			this.timer = 0;
			this.manualSkillCD = 0;
			this.attackerId = owner.netID;
			this.skillMappings = new Dictionary<int, int>();
			this.skillTriggerTable = new Dictionary<int, bool>();
			this.skillsCDs = new List<SkillCDData>();

			CSCUnitSDesc unitSdesc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);
			this.manualSkillID = 0;
			for (int i = 0; i < unitSdesc.skills.Length; i++)
			{
				int skillID = unitSdesc.skills[i];
				CSCSkillSDesc skillSdesc = owner.mgr.GetSkillSDescFromPlayerDBModifier(owner.playerIdx, skillID);
				// Skills with no description under the player's modifiers get no record and
				// register no trigger event.
				if (skillSdesc != null)
				{
					SkillCDData skillCD = new SkillCDData();
					skillCD.skillID = skillID;
					skillCD.skillSDesc = skillSdesc;
					skillCD.priority = unitSdesc.skills_priorities[i];
					skillCD.cd = 0;
					skillCD.battleCD = skillSdesc.enter_battle_cooldown;
					skillCD.totalBattleCD = skillSdesc.enter_battle_cooldown;
					skillCD.triggerCounter = 0;
					skillCD.triggerCountLimit = skillSdesc.trigger_count_limit;
					this.skillsCDs.Add(skillCD);
					this.skillTriggerTable[skillSdesc.trigger_event] = true;
				}
			}

			// 找到手动技能 ID。
			for (int i = 0; i < this.skillsCDs.Count; i++)
			{
				// Scans in unit-list order before the sort, so if several skills are manual the
				// last one listed becomes the manual skill.
				if (this.skillsCDs[i].skillSDesc.is_manual_skill > 0)
				{
					this.manualSkillID = this.skillsCDs[i].skillSDesc.id;
				}
			}

			// 降序排序,靠前技能通常指威力较大的技能。
			this.skillsCDs.Sort((p1, p2) =>
			{
				// Comparing p2 to p1 gives descending order, e.g. priorities 1, 5, 3 become 5, 3,
				// 1; List.Sort is unstable, so equal priorities may swap.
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
		/// Weighted pick over consecutive percent bands. With percents 30 and 50: rnd 25 falls in
		/// (0,30] and returns the first ID, rnd 60 falls in (30,80] and returns the second, and rnd
		/// 90 matches no band and keeps the original skillID.
		/// </summary>
		private int GetRandomSkillID(int skillID)
		{
			var randomMap = CSCGameDB.GetInstance().GetSkillRandomDesc(skillID);
			if (randomMap == null)
			{
				return skillID;
			}
			int rnd = this.owner.csRamdom.Get(1, 100);
			// d 是上一个结果域的范围
			int d = 0;
			// e 是本次结果域的范围
			int e = 0;
			// 遍历附加技能表来实现加权随机
			for (int i = 0; i < randomMap.skills.Count; i++)
			{
				// 拉伸 e 的范围
				e = d + randomMap.skills[i].percent;
				if (rnd > d && rnd <= e)
				{
					return randomMap.skills[i].id;
				}
				d = e;
			}

			return skillID;
		}

		/// <summary>
		/// An explicit mapping is returned directly. Otherwise CSSkillMapCalc is applied until the
		/// ID stops changing, with at most three calls. For a chain A→B→C→D→E the first call gives
		/// B, the loop then moves to C and D, and D is returned.
		/// </summary>
		private int CalcMappingSkill(int skillID)
		{
			int origSkillID = skillID;
			if (this.skillMappings.ContainsKey(skillID))
			{
				return this.skillMappings[skillID];
			}

			int mappingID = CSSkillMapCalc.CalcMappingSkill((object)this.owner as CSBattleUnit, skillID);
			// 最多两层跳转
			for (int i = 0; mappingID != skillID && i < 2; skillID = mappingID, mappingID = CSSkillMapCalc.CalcMappingSkill(this.owner as CSBattleUnit, skillID), i++) ;
			return mappingID;
		}

		/// <summary>
		/// Negative attacktime marks a channelled skill; this is true if any active instance is
		/// channelling.
		/// </summary>
		bool IsInGuide()
		{
			for (int i = 0; i < this.mInsts.Length; i++)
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
			this.BeginSkill(skillID, this.owner.mgr.GetUnitByID(targetID), new CSPoint2D(targetX, targetY));
		}

		/// <summary>
		/// Resolves the final skill ID, claims an instance slot, runs the first update and raises
		/// the attack event. It returns without casting while the battle-state attribute is
		/// nonzero, when the description lookup fails, or when no slot is free.
		/// </summary>
		internal void BeginSkill(int skillID, CSBattleUnit target, CSPoint2D targetPos)
		{
			if ((int)this.owner.LuaData.GetUnitAttr(EUnitAttr.UNIT_ATTR_BATTLE_STATE) != 0)
			{
				return;
			}
			// Mapping runs before the random pick, so the random table is looked up for the mapped
			// ID.
			skillID = this.CalcMappingSkill(skillID);
			skillID = this.GetRandomSkillID(skillID);
			int targetId = target.netID;
			int skillInstId = this.owner.mgr.BattleIDAlloc.AllocSkillInstIdx();

			// Looks up the description under the model-owner attribute, not owner.playerIdx as
			// Init does.
			CSCSkillSDesc sdesc = this.owner.mgr.GetSkillSDescFromPlayerDBModifier((int)this.owner.LuaData.GetUnitAttr(EUnitAttr.UNIT_ATTR_MODEL_OWNER), skillID);
			if (sdesc == null)
			{
				return;
			}

			// Any skill with nonzero attacktime, channelled ones included, halts the owner where
			// it stands.
			if (sdesc.attacktime != 0)
			{
				this.owner.Movement.StopAtPosition(this.owner.GetCurPos());
				this.owner.LuaData.SetUnitMoveMode(0);
			}

			if (sdesc.is_manual_skill > 0)
			{
				this.owner.SendMsg(38, null);
			}

			CSBUCSkillInst inst = null;
			// Takes the first null slot, creating and storing a new instance, or else the first
			// inactive one; inst is nulled on each miss, so null after the loop means all slots
			// are busy.
			for (int i = 0; i < MAX_INST; i++)
			{
				inst = this.mInsts[i];

                if (inst == null)
                {
                    inst = new CSBUCSkillInst(this.owner as CSBattleUnit);
                    mInsts[i] = inst;
                    inst.Begin(skillID, skillInstId, this.owner as CSBattleUnit, targetId, targetPos, false);
                    break;
                }
				
                if (!inst.IsActive())
				{
					inst.Begin(skillID, skillInstId, this.owner as CSBattleUnit, targetId, targetPos, false);
					break;
				}
				inst = null;
            }

            // By this point movement may already be stopped and an instance index allocated, even
            // though the cast is dropped.
            if (inst == null)
            {
                return;
            }

			bool dontUpdate = false;
			// Stage descriptions are keyed as skill ID × 100 + stage, e.g. skill 1234 stage 1 is
			// 123401.
			CSCSkillStageDesc stage0 = CSCGameDB.GetInstance().GetSkillStageDesc(skillID * 100 + 1);
			// For an instant teleport the first update runs before the attack event, so the event
			// is raised after the move.
			if (stage0 != null && stage0.effect_type == (int)EFFECT_TYPE.EFFECT_TYPE_TELEPORT_INSTANT)
			{
				dontUpdate = true;
				inst.OnUpdate(0);
			}

			// The attack event is raised only if the instance is still active after a possible
			// teleport update.
			if (inst.IsActive())
			{
				this.owner.EventQueue.LuaCSEID_ATTACK(targetId, skillID, skillInstId, targetPos.x, targetPos.y);
			}

			if (!dontUpdate)
			{
                inst.OnUpdate(0);
            }
			// Set after every cast that found a slot, whether or not the instance is still active.
			this.owner.LuaData.SetUnitAttr(EUnitAttr.UNIT_ATTR_TARGETABLE, 0);
		}

		/// <summary>
		/// A negative open_with_unit_level bans the skill outright; otherwise the unit's level must
		/// reach it, e.g. threshold 5 bans at level 4 and allows level 5.
		/// </summary>
		public bool IsSkillBan(CSCSkillSDesc skillSDesc)
		{
			if (skillSDesc == null)
			{
				return true;
			}
			if (skillSDesc.open_with_unit_level < 0)
			{
				return true;
			}
			if ((int)this.owner.AttrContainer.GetVal(EUnitAttr.UNIT_ATTR_LEVEL) < skillSDesc.open_with_unit_level)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Not a pure query: for a manual skill that passes every check it empties the manual
		/// power, so calling it means committing to the cast.
		/// </summary>
		internal bool CanCastThisSkill(CSCSkillSDesc skillSDesc, CSBattleUnit target, bool dontCheckManualReady)
		{
			if (this.owner.LuaData.HasSimpleState((int)LuaSimpleState.BSS_NO_CASTSKILL))
			{
				return false;
			}
			if (this.IsSkillBan(skillSDesc))
			{
				return false;
			}
			// Line-shaped damage adds the owner's bullet length to the range.
			bool ret = this.IsTargetInRange(skillSDesc.range, target, skillSDesc.dmg_range_type == (int)EffectDmgRange.EDR_LINE);
			if (ret && skillSDesc.is_manual_skill > 0)
			{
				if (this.owner.LuaData.HasSimpleState((int)LuaSimpleState.BSS_MANUAL_CASTSKILL_FORBID))
				{
					return false;
				}
				double manualPower = this.owner.LuaData.GetUnitAttr(EUnitAttr.UNIT_ATTR_MANUALPOWER);
				if (manualPower < this.owner.LuaData.GetUnitAttr(EUnitAttr.UNIT_ATTR_MANUALMAX))
				{
					return false;
				}
				// 施放成功了就清空手动技能
				this.owner.LuaData.SetUnitAttr(EUnitAttr.UNIT_ATTR_MANUALPOWER, 0);
			}
			return ret;
		}

		/// <summary>
		/// Tries only the record matching skillID, applying the same cooldown, trigger-limit,
		/// targeting and range checks as NoticeTriggerSkill, and skips everything while AI is
		/// forbidden.
		/// </summary>
		public bool NoticeTriggerAISkill(int skillID)
		{
			CSBUCLuaSharedData data = this.owner.LuaData;
			// 禁止 AI
			if (data.HasSimpleState((int)LuaSimpleState.BSS_AI_FORBID))
			{
				return false;
			}

			for (int i = 0, cnt = this.skillsCDs.Count; i < cnt; i++)
			{
				SkillCDData cddata = this.skillsCDs[i];
				CSPoint2D basePos = new CSPoint2D();
				CSPoint2D targetPos = new CSPoint2D();


				if (cddata.cd > 0)
				{
					continue;
				}

				if (cddata.skillID != skillID)
				{
					continue;
				}

				if (cddata.battleCD > 0)
				{
					continue;
				}

				if (cddata.triggerCountLimit > 0 && cddata.triggerCounter >= cddata.triggerCountLimit)
				{
					continue;
				}

				CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(
					cddata.skillSDesc.target_filter, cddata.skillSDesc.target_filter_and, cddata.skillSDesc.target_filter2,
					cddata.skillSDesc.targeting_method,
					this.owner as CSBattleUnit,
					cddata.skillSDesc.targeting_method_param1,
					cddata.skillSDesc.targeting_method_param2,
					cddata.skillSDesc.targeting_method_param3,
					cddata.skillSDesc.targeting_method_param4,
					cddata.skillSDesc.id,
					ref basePos,
					ref targetPos);

				if (target == null)
				{
					continue;
				}

				if (target.LuaData.HasState((int)LuaBattleState.BSS_DEAD))
				{
					continue;
				}

				if (!this.CanCastThisSkill(cddata.skillSDesc, target, false))
				{
					continue;
				}

				this.BeginSkill(cddata.skillID, target, basePos);
				// cd is set before the nested AI_CASTSKILL trigger, so a positive cooldown keeps
				// the nested scan from picking this record again.
				cddata.cd = cddata.skillSDesc.cooldown * this.owner.LuaData.GetUnitAttr(EUnitAttr.UNIT_ATTR_COOLDOWN_RATE);
				this.NoticeTriggerSkill((int)CHECK_POINT.LOGIC_CHECK_AI_CASTSKILL);
				cddata.triggerCounter++;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Range is at least 5 and is measured between edges by adding both unit radii. Example:
		/// range 3 is raised to 5, radii 1 and 2 give r = 8, and the target is in range while
		/// squared distance &lt; 64.
		/// </summary>
		public bool IsTargetInRange(double skillRange, CSBattleUnit target, bool longJudge)
		{
            skillRange = Math.Max(skillRange, 5);

			CSBUCLuaSharedData data = this.owner.LuaData;
			if (longJudge)
			{
				skillRange += data.GetUnitAttr(EUnitAttr.UNIT_ATTR_BULLET_LONG);
			}
			// With no explicit target the owner's current target is used; a missing or dead target
			// is out of range.
			if (target == null)
			{
				target = (this.owner as CSBattleUnit).GetCurTarget();
			}
			if (target == null || target.LuaData.HasState((int)LuaBattleState.BSS_DEAD))
			{
				return false;
			}
			CSPoint2D tp = target.GetCurPos();
			CSPoint2D p = (this.owner as CSBattleUnit).GetCurPos();
			var tsd = CSCGameDB.GetInstance().GetUnitSDesc(target.resID);
			var sd = CSCGameDB.GetInstance().GetUnitSDesc(this.owner.resID);
			double r = skillRange + tsd.radius + sd.radius;
			if (CSPoint2D.DistanceSqr(p, tp) < r * r)
			{
				return true;
			}
			return false;
		}

		public void ManualUpdate(double deltaTime)
		{
			int status = this.owner.LuaData.GetUnitPosStates(1);            // 位置状态
            // For non-summoned units on team index 1, nothing below runs unless the owner's
            // position state is 2.
            if (status != 2 && !ownerAsBattleUnit.IsSummonUnit() && ownerAsBattleUnit.teamIdx == 1)
            {             // ai判定特殊锁定
                return;
            }

            CSBUCLuaSharedData data = this.owner.LuaData;
            // ASPD is a percentage: 150 gives 1.5, so a 0.1 s frame removes 0.15 s of cd and
            // battleCD. Instance updates below still use the unscaled deltaTime.
            double aspd = data.GetUnitAttr(EUnitAttr.UNIT_ATTR_ASPD) * 0.01;
            double dt = deltaTime * aspd;

            int n = this.skillsCDs.Count;
            for (int i = 0; i < n; i++)
            {
                if (this.skillsCDs[i].cd > 0)
                {
                    // cd can end slightly below zero, e.g. 0.1 − 0.15 = −0.05; every check uses >
                    // 0, so that still counts as ready.
                    this.skillsCDs[i].cd -= dt;
                }

                if (this.skillsCDs[i].skillSDesc.is_manual_skill > 0)
                {
                    this.manualSkillCD = this.skillsCDs[i].cd;
                }
            }

            // Losing the target restarts every battle countdown from its full value.
            if ((this.owner as CSBattleUnit).GetCurTarget() == null)
            {
                for (int i = 0; i < n; i++)
                {
                    this.skillsCDs[i].battleCD = this.skillsCDs[i].totalBattleCD;
                }
            }
            else
            {
                for (int i = 0; i < n; i++)
                {
                    if (this.skillsCDs[i].battleCD > 0)
                    {
                        this.skillsCDs[i].battleCD -= dt;
                    }
                }
            }
            // This early return also skips trigger checks, instance updates and the scratch-array
            // reset at the end.
            if (data.HasSimpleState((int)LuaSimpleState.BSS_AI_FORBID) || data.HasSimpleState((int)LuaSimpleState.BSS_TARGETING)
                || this.owner.Movement.IsPosMoving())
            {
                // boss 施法中无目标就停止施法
				if (this.IsInGuide())
				{
					this.BreakAll();
				}
				return;
            }


            // A dying unit fires no triggers, but its running instances keep updating.
            if (!this.owner.LuaData.HasState((int)LuaBattleState.BSS_DYING))
            {
                this.NoticeTriggerSkill((int)CHECK_POINT.LOGIC_CHECK_EMPTY);
                if ((this.owner as CSBattleUnit).GetCurTarget() != null)
                {
                    this.NoticeTriggerSkill((int)CHECK_POINT.LOGIC_CHECK_HAVE_TARGET);
                }
                if ((this.owner as CSBattleUnit).TargetLogic.HasMeetEnemy())
                {
                    this.NoticeTriggerSkill((int)CHECK_POINT.LOGIC_CHECK_AI_KNOW_TARGET);
                }
            }

            for (int i = 0; i < CSSkillInstPool.MAX_INST; i++)
            {
                CSBUCSkillInst inst = this.mInsts[i];
                if (inst != null && inst.IsActive())
                {
                    inst.OnUpdate(deltaTime);
                }
            }

            // Scratch arrays handed out by AllocUnitArrSkill during this frame are handed out
            // again next frame, so nothing may keep them past this point.
            CSBattleUnitArrayPool.RecycleArrSkill();
        }

        /// <summary>
        /// Casts the highest-priority ready skill that finds a live target and can be cast. Unlike
        /// the trigger paths, it ignores trigger limits, skips skills whose trigger event is
        /// LOGIC_CHECK_NULL, and fires no AI_CASTSKILL trigger.
        /// </summary>
        public bool CastBestSkill()
        {

            // 循环处理所有技能。
            int n = this.skillsCDs.Count;
			// Declared once outside the loop, so positions written by a skipped record's targeting
			// call stay in place for the next record.
			CSPoint2D basePos = new CSPoint2D();
            CSPoint2D targetPos = new CSPoint2D();

            for (int i = 0; i < n; i++)
            {
                SkillCDData cddata = this.skillsCDs[i];
                if (cddata.cd > 0)
                {
                    continue;
                }
                if (cddata.battleCD > 0)
                {
                    continue;
                }

                CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(
                    cddata.skillSDesc.target_filter,
                    cddata.skillSDesc.target_filter_and,
                    cddata.skillSDesc.target_filter2,
                    cddata.skillSDesc.targeting_method,
                    this.owner as CSBattleUnit,
                    cddata.skillSDesc.targeting_method_param1,
                    cddata.skillSDesc.targeting_method_param2,
                    cddata.skillSDesc.targeting_method_param3,
                    cddata.skillSDesc.targeting_method_param4,
                    cddata.skillSDesc.id,
                    ref basePos,
                    ref targetPos);

                if (target == null)
                {
                    continue;
                }
                if (target.LuaData.HasState((int)LuaBattleState.BSS_DEAD))
                {
                    continue;
                }
                if (cddata.skillSDesc.trigger_event == (int)CHECK_POINT.LOGIC_CHECK_NULL)
                {
                    continue;
                }
                if (!this.CanCastThisSkill(cddata.skillSDesc, target, false))
                {
                    continue;
                }

                this.BeginSkill(cddata.skillID, target, basePos);
                cddata.cd = cddata.skillSDesc.cooldown * this.owner.LuaData.GetUnitAttr(EUnitAttr.UNIT_ATTR_COOLDOWN_RATE);
                return true;
            }
            return false;
        }

        public void OnMessage(int msgID, int args)
        {
            // Death interrupts breakable casts; hit-taken and hit-dealt messages become passive
            // trigger checkpoints.
            if (msgID == (int)EUnitMsn.UEVENT_TYPE_DEATH)
            {
                this.OnBreak((int)EventCreator.CAST_BREAK_TYPE.CAST_BREAK_TYPE_DEAD);
            }
            else if (msgID == (int)EUnitMsn.UEVENT_TYPE_AFTER_HITED)
            {
                this.NoticeTriggerSkill((int)CHECK_POINT.LOGIC_PSSV_BEHITED);
            }
            else if (msgID == (int)EUnitMsn.UEVENT_TYPE_AFTER_HIT)
            {
                this.NoticeTriggerSkill((int)CHECK_POINT.LOGIC_PSSV_ATTACK);
            }
        }

        /// <summary>
        /// Casts the first record in priority order whose trigger is triggerEvent and which is off
        /// cooldown, under its trigger limit and able to reach a live target. Casting raises
        /// AI_CASTSKILL recursively, which can chain into another skill before this call returns.
        /// </summary>
        public bool NoticeTriggerSkill(int triggerEvent)
        {
            if (!this.skillTriggerTable.ContainsKey(triggerEvent))
            {
                return false;
            }
            for (int i = 0; i < this.skillsCDs.Count; i++)
            {
                if (this.skillsCDs[i].cd > 0)
                {
                    continue;
                }

                if (this.skillsCDs[i].skillSDesc.trigger_event != triggerEvent)
                {
                    continue;
                }
                if (this.skillsCDs[i].battleCD > 0)
                {
                    continue;
                }
                if (this.skillsCDs[i].triggerCountLimit > 0 && this.skillsCDs[i].triggerCounter >= this.skillsCDs[i].triggerCountLimit)
                {
                    continue;
                }

                // Targeting uses the mapped ID, while CanCastThisSkill and BeginSkill get the
                // original record; BeginSkill applies the mapping again itself.
                int mappingId = this.CalcMappingSkill(this.skillsCDs[i].skillID);

                CSPoint2D basePos = new CSPoint2D();
                CSPoint2D dir = new CSPoint2D();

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
                    mappingId,
                    ref basePos,
                    ref dir);

                if (target == null)
                {
                    continue;
                }
                if (target.LuaData.HasState((int)LuaBattleState.BSS_DEAD))
                {
                    continue;
                }

                if (!this.CanCastThisSkill(this.skillsCDs[i].skillSDesc, target, false))
                {
                    continue;
                }

                this.BeginSkill(this.skillsCDs[i].skillID, target, basePos);
                this.skillsCDs[i].cd = this.skillsCDs[i].skillSDesc.cooldown * this.owner.LuaData.GetUnitAttr(EUnitAttr.UNIT_ATTR_COOLDOWN_RATE);
                this.NoticeTriggerSkill((int)CHECK_POINT.LOGIC_CHECK_AI_CASTSKILL);
                this.skillsCDs[i].triggerCounter++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only normal active, ultimate and normal passive instances are interrupted; other skill
        /// types keep running.
        /// </summary>
        public void OnBreak(int reason)
		{
			for (int i = 0; i < this.mInsts.Length; i++)
			{
				if (this.mInsts[i] != null && this.mInsts[i].IsActive())
				{
					if (this.mInsts[i].mSkillSDesc.skilltype == (int)SKILL_TYPE.SKILL_TYPE_ACTIVE_NORMAL ||
						this.mInsts[i].mSkillSDesc.skilltype == (int)SKILL_TYPE.SKILL_TYPE_ACTIVE_ULTIMATE ||
						this.mInsts[i].mSkillSDesc.skilltype == (int)SKILL_TYPE.SKILL_TYPE_PASSIVE_NORMAL)
					{
						this.mInsts[i].OnBreak(reason);
					}
				}
			}
		}

		/// <summary>
		/// Interrupts every active instance, whatever its type, with the interrupt-by-other-skill
		/// reason.
		/// </summary>
		public void BreakAll()
		{
			for (int i = 0; i < this.mInsts.Length; i++)
			{
				if (this.mInsts[i] != null && this.mInsts[i].IsActive())
				{
					this.mInsts[i].OnBreak((int)EventCreator.CAST_BREAK_TYPE.CAST_BREAK_TYPE_INTERRUPT_BY_OTHER_SKILL);
				}
			}
		}
		/// <summary>
		/// Instances are compared by reference, so only the passed instance survives.
		/// </summary>
		public void BreakOtherSkill(CSBUCSkillInst skillInst)
		{
			for (int i = 0; i < this.mInsts.Length; i++)
			{
				if (this.mInsts[i] != null && this.mInsts[i].IsActive() && this.mInsts[i] != skillInst)
				{
					this.mInsts[i].OnBreak((int)EventCreator.CAST_BREAK_TYPE.CAST_BREAK_TYPE_INTERRUPT_BY_OTHER_SKILL);
				}
			}
		}
		/// <summary>
		/// Overwrites any earlier mapping for the same origin ID.
		/// </summary>
		public void SkillMappingStart(int originSkillID, int mappingSkillID)
		{
			this.skillMappings[originSkillID] = mappingSkillID;
		}
		public void SkillMappingStop(int originSkillID)
		{
			this.skillMappings.Remove(originSkillID);
		}
		// 使用了线性遍历,因为理论上技能最多就 10 个
		public CSBUCSkillInst GetSkillInstByInstID(int instID)
		{
			// Only active instances are matched, so a finished instance whose index matches is not
			// returned.
			for (int i = 0; i < this.mInsts.Length; i++)
			{
				CSBUCSkillInst inst = this.mInsts[i];
				if (inst != null && inst.IsActive())
				{
					if (inst.SkillInstIdx == instID)
					{
						return inst;
					}
				}
			}
			return null;
		}
	}

    /* 在堆栈上分配调用过程的数组
    *  因为脚本片化是一行行执行的,并且是递归执行,因此 Lua 执行过程中调用 GetAreaTargets 并且使用完毕后,
    *  下一行又调用 GetAreanTargets,并且在函数内暂时没有用到上一行调用数据的情况下,使用统一的缓存数据,
    *  可以同时进行计算但结果不前后依赖的计算
    */
    class CSBattleUnitArrayPool
	{
		/// <summary>
		/// Arrays preallocated per list at type load.
		/// </summary>
		const int ALLOC_COUNT = 5;
		const int ALLOC_MAX_COUNT = 25;
		/// <summary>
		/// Skill and buff arrays live in separate lists so each side can be reset on its own.
		/// </summary>
		static List<CSBattleUnit[]> mArrsSkill = new List<CSBattleUnit[]>();
		static List<int[]> mIntArrsSkill = new List<int[]>();

		static List<CSBattleUnit[]> mArrsBuff = new List<CSBattleUnit[]>();
		static List<int[]> mIntArrsBuff = new List<int[]>();

		static CSBUCAllocPool<List<CSBattleUnit>> mPoolUnitList = new CSBUCAllocPool<List<CSBattleUnit>>();

		/// <summary>
		/// Each counter is incremented before use, so index 0 is never handed out: after a reset,
		/// allocations return indices 1, 2, 3 and so on.
		/// </summary>
		static int mAllocIdxSkill = 0;
		static int mAllocIntIdxSkill = 0;
		static int mAllocIdxBuff = 0;
		static int mAllocIntIdxBuff = 0;
		/// <summary>
		/// Preallocates five 256-slot arrays in each of the four lists.
		/// </summary>
		static CSBattleUnitArrayPool()
		{
			for (int i = 0; i < ALLOC_COUNT; i++)
			{
				mArrsSkill.Add(new CSBattleUnit[256]);
				mIntArrsSkill.Add(new int[256]);
				mArrsBuff.Add(new CSBattleUnit[256]);
				mIntArrsBuff.Add(new int[256]);
			}
		}
		/// <summary>
		/// When the index passes the end, one new array is appended, so the list grows one array at
		/// a time and never shrinks; e.g. the fifth allocation after a reset uses index 5 and grows
		/// the list to six. The array is zeroed before it is returned, and its capacity is fixed at
		/// 256.
		/// </summary>
		public static CSBattleUnit[] AllocUnitArrSkill()
		{
			mAllocIdxSkill++;
			if (mAllocIdxSkill >= mArrsSkill.Count)
			{
				mArrsSkill.Add(new CSBattleUnit[256]);
			}
			var ret = mArrsSkill[mAllocIdxSkill];
			Array.Clear(ret, 0, 256);
			return ret;
		}
		/// <summary>
		/// Same scheme as AllocUnitArrSkill for int arrays, using its own counter.
		/// </summary>
		public static int[] AllocIntArrSkill()
		{
			mAllocIntIdxSkill++;
			if (mAllocIntIdxSkill >= mIntArrsSkill.Count)
			{
				mIntArrsSkill.Add(new int[256]);
			}
			var ret = mIntArrsSkill[mAllocIntIdxSkill];
			Array.Clear(ret, 0, 256);
			return mIntArrsSkill[mAllocIntIdxSkill];

		}
		/// <summary>
		/// Same scheme for the buff side; only RecycleArrBuff rewinds this counter.
		/// </summary>
		public static CSBattleUnit[] AllocUnitArrBuff()
		{
			mAllocIdxBuff++;
			if (mAllocIdxBuff >= mArrsBuff.Count)
			{
				mArrsBuff.Add(new CSBattleUnit[256]);
			}
			var ret = mArrsBuff[mAllocIdxBuff];
			Array.Clear(ret, 0, 256);
			return mArrsBuff[mAllocIdxBuff];
		}
		public static int[] AllocIntArrBuff()
		{
			mAllocIntIdxBuff++;
			if (mAllocIntIdxBuff >= mIntArrsBuff.Count)
			{
				mIntArrsBuff.Add(new int[256]);
			}
			var ret = mIntArrsBuff[mAllocIntIdxBuff];
			Array.Clear(ret, 0, 256);
			return mIntArrsBuff[mAllocIntIdxBuff];
		}
		/// <summary>
		/// The pooled list is cleared before it is returned, so callers always start empty.
		/// </summary>
		public static List<CSBattleUnit> AllocUnitList()
		{
			var ret = mPoolUnitList.Alloc();
			ret.Clear();
			return ret;
		}
		/// <summary>
		/// Only rewinds the counters; the arrays are zeroed when they are next handed out.
		/// </summary>
		public static void RecycleArrSkill()
		{
			mAllocIdxSkill = 0;
			mAllocIntIdxSkill = 0;
		}
		/// <summary>
		/// Rewinds the buff counters independently of the skill ones.
		/// </summary>
		public static void RecycleArrBuff()
		{
			mAllocIdxBuff = 0;
			mAllocIntIdxBuff = 0;
		}

	}
}
