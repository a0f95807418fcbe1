/*
 * Builds the timed event sequences that drive shooting skills and provides the SkillInstBase
 * subclasses that start them. Each template reads the skill's stages in order, turns each
 * preparation time into a TimerEvent, and appends OneTimeEvents that spawn bullets or hit effects
 * through the bullet manager and the Lua effect helpers. Positions and effect quality levels are
 * captured when the template runs, while anchor positions, bullet speed and the live shoot point
 * are resolved inside the closures when the events fire. Two static lists are shared by all
 * skills: the anchors for multi-shot bullets and the ext-effect indices already used.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class SkillTemplate
{
    /// <summary>
    /// Indices already handed out by GetExtEfxIdx; shared by every skill, and cleared once it
    /// reaches the effect count.
    /// </summary>
    private static List<int> usedIdx = new List<int>();
    /// <summary>
    /// Rebuilt by STMultShootAttack before its bullet events are built and read by
    /// AddNormalBulletEvent.
    /// </summary>
    private static List<string> bulletAnchors = new List<string>();
    
    //Real shoot attack, the shoot position is given from model
    public static AsyncEventBase STRealShootAttack(SimpSkillStartParam param)
    {
        // The start and target points are taken once, here, at mid visual height, and the closures
        // below use those captured values.
        SequenceEvent seq = new SequenceEvent();

        int casterObjID = param.casterObj.GetInstanceID();
        int targetObjID = param.targetObj.GetInstanceID();
        BGCUCompCache caster = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        BGCUCompCache target = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);

        Vector3 startPos = caster.CDataController.GetVisiualPosition();
        startPos.y += caster.CDataController.visualHeight / 2;
        Vector3 targetPos = target.CDataController.GetVisiualPosition();
        targetPos.y += target.CDataController.visualHeight / 2;
        
        int attackEffectLevel = caster.CDataController.attackEffectLevel;
        int hitEfxQuality = caster.CDataController.hitEffectLevel;
        int bulletEfxQuality = caster.CDataController.bulletEffectLevel;
        // A positive is_influence_by_effect_quality fixes all three levels at 1, whatever the
        // caster's settings are.
        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            attackEffectLevel = 1;
            hitEfxQuality = 1;
            bulletEfxQuality = 1;
        }

        float bulletSeqTime = 0;
        List<CSCSkillStageDesc> skillstages = U1Helper.GetAllSkillStages(param.skillID);
        
        if (param.skillCDesc.atkAnim1 != string.Empty)
			LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
        
        SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);
        for (int i = 0; i < skillstages.Count; i++)
        {
            // prepare_time is in milliseconds: 250 adds 0.25 seconds. The total keeps growing
            // across stages here.
            if (skillstages[i].prepare_time > 0)
                bulletSeqTime += (float)skillstages[i].prepare_time / 1000f;

            // Only stages of type 3 fire in this template; other stages only add their preparation
            // time.
            if (skillstages[i].stage_type == 3)
            {
                CSCSkillStageDesc shootStage = skillstages[i];
                seq.AddEvent(new TimerEvent(bulletSeqTime));
                int hitCount = shootStage.hit_count;
                // A hit_count of zero or less still fires once.
                if (hitCount <= 0)
                    hitCount = 1;
                for (int n = 0; n < hitCount; ++n)
                {
                    // Gives each hit its own ID: stage 5 yields 1005 and 2005 for two hits, and
                    // uniqID + 1 (1006, 2006) is what the bullet receives.
                    int uniqID = shootStage.id + (n + 1) * 1000;

                    seq.AddEvent(
                        new OneTimeEvent(
                    () => {
                        if (param.skillCDesc.bulletEfx != string.Empty
                            && bulletEfxQuality < 4)
                        {
                            string atkAnchor = param.skillCDesc.strings[0];
                            bool bMoveOnGround = (param.skillCDesc.ints[1] == 1);
                            string hitEfx = param.skillCDesc.hitEfx1;
                            string bulletEfx = param.skillCDesc.bulletEfx;
                            Vector3 lookat = new Vector3(targetPos.x - startPos.x, 0, targetPos.z - startPos.z);
                            // Extends the aim 60 units past the target along the flat direction.
                            // For start (0,0) and target (30,40) in x and z, the unit direction is
                            // (0.6, 0.8), so the bullet aims at (66, 88) at terrain height.
                            lookat = lookat.normalized * 60;
                            Vector3 target1 = targetPos + lookat;
                            target1.y = LuaUtil.TerrainSampleHeight(targetPos);
                            SkillTemplateUtil.DoBulletShootEvent(ref param, startPos, atkAnchor, bMoveOnGround, false, hitEfx, bulletEfx,
                                shootStage, target1, bulletEfxQuality, hitEfxQuality, uniqID + 1);
                        }
                        else if (param.skillCDesc.hitEfx1 != string.Empty)
                        {
                            SkillTemplateUtil.DoPlayEfxOnShootPointEvent(ref param, param.skillCDesc.hitEfx1, hitEfxQuality);
                        }
                    }));
                }
                // The hit sound is played while the sequence is being built, once for each type 3
                // stage, not when the bullet lands.
                SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);
            }
        }
        // The sequence is started and ticked once with zero elapsed time before it is handed to
        // the skill instance.
        seq.Begin();
        seq.OnUpdate(0);

        return seq;
    }

    public static AsyncEventBase STMultShootAttack(SimpSkillStartParam param)
    {
        if (param.casterObj == null || param.targetObj == null || param.skillCDesc == null)
            return null;

        int casterObjID = param.casterObj.GetInstanceID();
        int targetObjID = param.targetObj.GetInstanceID();
        BGCUCompCache caster = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        BGCUCompCache target = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);

        int atkLevel = caster.CDataController.attackEffectLevel;
        int hitLevel = caster.CDataController.hitEffectLevel;
        int bulletLevel = caster.CDataController.bulletEffectLevel;
        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            atkLevel = 1;
            hitLevel = 1;
            bulletLevel = 1;
        }

        // A skill the caster aims at itself does not change the caster's skill target.
        if (param.casterNetID != param.targetNetID)
        {
            caster.CDataController.OnUnitSetSkillTarget(param.targetNetID);
        }

        if (param.skillCDesc.atkAnim1 != string.Empty)
            LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);

        if (param.skillCDesc.atkEfx1 != string.Empty)
        {
            string atkAnchor = param.skillCDesc.strings[0];
            if (atkAnchor == null || atkAnchor.Length == 0)
                atkAnchor = "root";
            
            int unitAnchor = 0;
            DeathDisplayUtil.unitAnchors.TryGetValue(atkAnchor, out unitAnchor);

            bool bFollowAnchor = param.skillCDesc.atk_efx1_follow_anchor > 0;
            bool bEraseWithCaster = true;
            bool bEraseOnNoTarget = true;
            bool bLookAtTarget = param.skillCDesc.atk_efx1_lookat_target > 0;
            bool bReleaseWhenEnd = true;
            int packedAnchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(
                bFollowAnchor, bEraseWithCaster, bReleaseWhenEnd, bEraseOnNoTarget, bLookAtTarget);

            // The attack effect lasts at least 1, even when the description holds 0 or less.
            LuaObjectUtil.GObjEfxPlay(casterObjID, param.skillCDesc.atkEfx1, unitAnchor, atkLevel, 0, 0, 0,
                Math.Max(param.skillCDesc.atk_efx1_duration, 1), packedAnchorAttr, targetObjID, false);
        }

        PlayAtkSound(param.casterObj, param.skillCDesc);

        bulletAnchors.Clear();
        // Only non-null strings are kept, so a bullet's anchor is picked by stage index from this
        // compacted list.
        for (int i = 0; i < param.skillCDesc.strings.Length; ++i)
        {
            if (param.skillCDesc.strings[i] != null)
                bulletAnchors.Add(param.skillCDesc.strings[i]);
        }

        // When ints[1] is 1, each bullet stage takes the next net ID from
        // BattleLogicUtil.GetMultTargets instead of the main target.
        bool bRandomMulti = (param.skillCDesc.ints[1] == 1);
        int[] MultTargets = null;
        if (bRandomMulti)
        {
            MultTargets = BattleLogicUtil.GetMultTargets(param.casterNetID);
        }
        
        AsyncEventBase skillEvent = new SequenceEvent();
        SequenceEvent seq = (SequenceEvent)skillEvent;
        CSCSkillCExtEfxDesc extEfxes = CSCGameDB.GetInstance().GetSkillCExtEfxDesc(param.skillCDesc.id);
        float bulletSeqTime = 0;
        List<CSCSkillStageDesc> skillstages = U1Helper.GetAllSkillStages(param.skillID);
        int multIdx = 0;
        for (int i = 0; i < skillstages.Count; ++i)
        {
            bulletSeqTime += (float)skillstages[i].prepare_time / 1000f;
            // Stage types 1 and 2 are the bullet stages here; types 1 and 2 also decide tracking
            // in GetBulletShootEvent.
            if (skillstages[i].stage_type == 1 || skillstages[i].stage_type == 2)
            {
                int curTargetNetID = param.targetNetID;
                if (bRandomMulti && MultTargets != null && MultTargets.Length > 0)
                {
                    // Stops adding bullets once every multi target has had one, so three targets
                    // allow at most three bullet stages.
                    if (multIdx >= MultTargets.Length)
                        break;
                    curTargetNetID = MultTargets[multIdx % MultTargets.Length];
                }

                seq.AddEvent(new TimerEvent(bulletSeqTime));
                // A skill with an ext-effect description takes per-shot effects from it; otherwise
                // the description's own bullet and hit effects are used.
                if (extEfxes != null)
                {
                    AddBulletFromExtEfxDescEvent(skillEvent, param, skillstages[i], atkLevel,
                        bulletLevel, hitLevel, curTargetNetID);
                }
                else
                {
                    AddNormalBulletEvent(skillEvent, param, i, skillstages[i], bulletLevel,
                        hitLevel, curTargetNetID);
                }
                multIdx++;
                // Reset after each bullet, so each timer waits only the preparation time since the
                // previous bullet stage.
                bulletSeqTime = 0;
            }
        }

        // This hit sound runs after the last bullet event has fired.
        seq.AddEvent(new OneTimeEvent(
            () => { PlayAtkHitSound(param.casterObj, param.skillCDesc); }));

        skillEvent.Begin();
        skillEvent.OnUpdate(0);

        return skillEvent;
    }

    public static AsyncEventBase STEjectionAttack(SimpSkillStartParam param)
    {
        SequenceEvent seq = new SequenceEvent();

        int casterObjID = param.casterObj.GetInstanceID();
        int targetObjID = param.targetObj.GetInstanceID();
        BGCUCompCache caster = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        BGCUCompCache target = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);

        Vector3 startPos = caster.CDataController.GetVisiualPosition();
        startPos.y += caster.CDataController.visualHeight / 2;
        Vector3 targetPos = target.CDataController.GetVisiualPosition();
        targetPos.y += target.CDataController.visualHeight / 2;

        int attackEffectLevel = caster.CDataController.attackEffectLevel;
        int hitEfxQuality = caster.CDataController.hitEffectLevel;
        int bulletEfxQuality = caster.CDataController.bulletEffectLevel;
        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            attackEffectLevel = 1;
            hitEfxQuality = 1;
            bulletEfxQuality = 1;
        }

        float bulletSeqTime = 0;
        List<CSCSkillStageDesc> skillstages = U1Helper.GetAllSkillStages(param.skillID);

        if (param.skillCDesc.atkAnim1 != string.Empty)
            LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);

        SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);
        for (int i = 0; i < skillstages.Count; i++)
        {
            if (skillstages[i].prepare_time > 0)
                bulletSeqTime += (float)skillstages[i].prepare_time / 1000f;

            // Only type 4 stages fire here; each hit aims straight at the target point at terrain
            // height and passes 0 as the bullet's unique ID.
            if (skillstages[i].stage_type == 4)
            {
                CSCSkillStageDesc shootStage = skillstages[i];
                seq.AddEvent(new TimerEvent(bulletSeqTime));
                int hitCount = shootStage.hit_count;
                if (hitCount <= 0)
                    hitCount = 1;
                for (int n = 0; n < hitCount; ++n)
                {
                    seq.AddEvent(
                        new OneTimeEvent(
                    () => {
                        // Unlike STRealShootAttack, the bullet is not gated on the bullet effect
                        // level.
                        if (param.skillCDesc.bulletEfx != string.Empty)
                        {
                            string atkAnchor = param.skillCDesc.strings[0];
                            bool bMoveOnGround = (param.skillCDesc.ints[1] == 1);
                            string hitEfx = param.skillCDesc.hitEfx1;
                            string bulletEfx = param.skillCDesc.bulletEfx;
                            Vector3 target1 = targetPos;
                            target1.y = LuaUtil.TerrainSampleHeight(targetPos);
                            SkillTemplateUtil.DoBulletShootEvent(ref param, startPos, atkAnchor, bMoveOnGround, false, hitEfx, bulletEfx,
                                shootStage, target1, bulletEfxQuality, hitEfxQuality, 0);
                        }
                        else if (param.skillCDesc.hitEfx1 != string.Empty)
                        {
                            SkillTemplateUtil.DoPlayEfxOnShootPointEvent(ref param, param.skillCDesc.hitEfx1, hitEfxQuality);
                        }
                    }));
                }
                SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);
            }
        }
        seq.Begin();
        seq.OnUpdate(0);

        return seq;
    }

    public static void PlayAtkSound(GameObject gobj, CSCSkillCDesc skillCDesc)
    {
        SkillTemplateUtil.PlayAtkSound(gobj, skillCDesc);
    }

    public static void PlayAtkHitSound(GameObject gobj, CSCSkillCDesc skillCDesc)
    {
        SkillTemplateUtil.PlayAtkHitSound(gobj, skillCDesc);
    }

    /// <summary>
    /// Picks which ext effect entry the next shot uses, or -1 when there is no description.
    /// </summary>
    private static int GetExtEfxIdx(CSCSkillCExtEfxDesc skillCExtEfxDesc)
    {
        if (skillCExtEfxDesc == null)
            return -1;
        // Once every index has been used, the record clears and a new round starts.
        if (usedIdx.Count >= skillCExtEfxDesc.ext_efxs_count)
            usedIdx.Clear();

        int randIdx = 0;
        // random_type 0 hands out 0, 1, 2 and so on in turn; with 3 effects the order is 0, 1, 2,
        // 0, and so on.
        if (skillCExtEfxDesc.random_type == 0) //random order
        {
            randIdx = usedIdx.Count;
            usedIdx.Add(randIdx);
        }
        else if (skillCExtEfxDesc.random_type == 1)//random natural
        {
            // random_type 1 starts at a random index and probes forward, wrapping around, to the
            // first unused one. With 4 effects, {1, 2} used and r = 1, it checks 2 and then picks
            // 3.
            int r = UnityEngine.Random.Range(0, skillCExtEfxDesc.ext_efxs_count);

            for (int j = 0; j < skillCExtEfxDesc.ext_efxs_count; ++j)
            {
                if (!usedIdx.Contains(r))
                {
                    randIdx = r;
                    usedIdx.Add(randIdx);
                    break;
                }
                else
                {
                    r++;
                    r = r % skillCExtEfxDesc.ext_efxs_count;
                }
            }
        }
        // Any other random_type returns 0 and records nothing.
        return randIdx;
    }

    private static void AddNormalBulletEvent(AsyncEventBase skillEvent, SimpSkillStartParam param, int idx,
        CSCSkillStageDesc skillstage, int bulletEffectLevel, int hitEffectLevel, int targetID = -1)
    {
        int targetObjID = param.targetObj.GetInstanceID();
        int curTargetNetID = param.targetNetID;

        // A positive targetID (a net ID) retargets this bullet; the default of -1 keeps the
        // skill's main target.
        if (targetID > 0)
        {
            curTargetNetID = targetID;
            targetObjID = BGObjectInstanceIDManager.GetInstance().GetInstIDByNetID(targetID);
        }

        SequenceEvent seq = (SequenceEvent)skillEvent;
        if (param.skillCDesc.bulletEfx != string.Empty)
        {
            int casterObjID = param.casterObj.GetInstanceID();
            BGCUCompCache caster = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
            BGCUCompCache target = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
            // A missing cache or data controller adds no event for this stage, and the sequence
            // goes on without it.
            if (target == null || caster == null || target.CDataController == null || caster.CDataController == null)
                return;
            string atkAnchor = null;
            if (bulletAnchors.Count > 0)
            {
                // Cycles the anchors by stage index: with two anchors, stages 0, 1 and 2 use
                // anchors 0, 1 and 0. With no anchors the value stays null and GetBulletShootEvent
                // uses "weapon_01".
                atkAnchor = bulletAnchors[idx % bulletAnchors.Count];
            }

            Vector3 startPos = caster.CDataController.GetVisiualPosition();
            startPos.y += caster.CDataController.visualHeight / 2;
            Vector3 targetPos = target.CDataController.GetVisiualPosition();
            targetPos.y += target.CDataController.visualHeight / 2;

            string bulletEfx = param.skillCDesc.bulletEfx;
            string hitEfx = param.skillCDesc.hitEfx1;
            
            seq.AddEvent(GetBulletShootEvent(param, startPos, atkAnchor, false, false, bulletEfx, hitEfx, skillstage, targetPos,
                bulletEffectLevel, hitEffectLevel, targetObjID, curTargetNetID));
        }
        else
        {
            // A skill without a bullet effect plays its hit effect directly on the target instead.
            seq.AddEvent(GetPlayEfxOnShootPointEvent(param, param.skillCDesc.hitEfx1, hitEffectLevel, targetObjID));
        }
    }

    private static void AddBulletFromExtEfxDescEvent(AsyncEventBase skillEvent, SimpSkillStartParam param,
        CSCSkillStageDesc skillstage, int attackEffectLevel, int bulletEffectLevel,
        int hitEffectLevel, int targetID = -1)
    {
        SequenceEvent seq = (SequenceEvent)skillEvent;

        Transform casterTransform = param.casterObj.transform;
        Transform targetTransform = param.targetObj.transform;
        int casterObjID = param.casterObj.GetInstanceID();
        int targetObjID = param.targetObj.GetInstanceID();
        int curTargetNetID = param.targetNetID;
        if (targetID > 0)
        {
            curTargetNetID = targetID;
            targetObjID = BGObjectInstanceIDManager.GetInstance().GetInstIDByNetID(targetID);
        }

        BGCUCompCache caster = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        BGCUCompCache target = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
        if (target == null || caster == null || target.CDataController == null || caster.CDataController == null)
            return;

        // The description is fetched again so that this method holds its own non-null copy before
        // indexing ext_efxs.
        CSCSkillCExtEfxDesc skillCExtEfxDesc = CSCGameDB.GetInstance().GetSkillCExtEfxDesc(param.skillCDesc.id);
        if (skillCExtEfxDesc == null)
            return;

        int randIdx = GetExtEfxIdx(skillCExtEfxDesc);
        CSCExtEfxOne efxConf = skillCExtEfxDesc.ext_efxs[randIdx];

        string efxPrefix = skillCExtEfxDesc.efx_prefix;
        // The attack effect is deferred into the sequence so that it plays when its stage comes
        // up, with the ext description's prefix added to the name.
        if (efxConf.atk_efx != string.Empty)
        {
            seq.AddEvent(
                    new OneTimeEvent(
                () => {
                    int unitAnchor = 0;
                    DeathDisplayUtil.unitAnchors.TryGetValue(efxConf.anchor, out unitAnchor);

                    bool bFollowAnchor = param.skillCDesc.atk_efx1_follow_anchor > 0;
                    bool bEraseWithCaster = true;
                    bool bEraseOnNoTarget = true;
                    bool bLookAtTarget = param.skillCDesc.atk_efx1_lookat_target > 0;
                    bool bReleaseWhenEnd = true;
                    int packedAnchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(
                        bFollowAnchor, bEraseWithCaster, bReleaseWhenEnd, bEraseOnNoTarget, bLookAtTarget); 

                    // Passes a fixed duration of 3 and -1 in place of a target object, unlike the
                    // description-driven attack effect in STMultShootAttack.
                    LuaObjectUtil.GObjEfxPlay(casterObjID, efxPrefix + efxConf.atk_efx, unitAnchor, attackEffectLevel, 0, 0, 0, 
                        3, packedAnchorAttr, -1, false);
                }));
        }

        // With a bullet level of 4 or more, or no bullet effect, the shot falls back to the
        // description's hitEfx1 rather than the ext hit effect.
        if (efxConf.bullet_efx != string.Empty
            && bulletEffectLevel < 4)
        {
            Vector3 startPos = caster.CDataController.GetVisiualPosition();
            startPos.y += caster.CDataController.visualHeight / 2;
            Vector3 targetPos = target.CDataController.GetVisiualPosition();
            targetPos.y += target.CDataController.visualHeight / 2;
            string atkAnchor = efxConf.anchor;
            string bulletEfx = efxPrefix + efxConf.bullet_efx;
            string hitEfx = efxPrefix + efxConf.hit_efx;

            // is_curve above 0 makes GetBulletShootEvent create a CURVE bullet, which takes
            // priority over every other bullet type.
            seq.AddEvent(GetBulletShootEvent(param, startPos, atkAnchor, false, (efxConf.is_curve > 0), bulletEfx, hitEfx,
                skillstage, targetPos, bulletEffectLevel, hitEffectLevel,  targetObjID, curTargetNetID));
        }
        else
        {
            seq.AddEvent(GetPlayEfxOnShootPointEvent(param, param.skillCDesc.hitEfx1, hitEffectLevel, targetObjID));
        }
    }

    private static AsyncEventBase GetBulletShootEvent(SimpSkillStartParam param, Vector3 startPos,
        string atkAnchor, bool moveOnGround,
        bool isCurve, string bulletEfx, string hitEfx,
        CSCSkillStageDesc skillstage, Vector3 targetPos,
        int bulletEffectLevel, int hitEffectLevel,
        int targetObjID, int targetNetID)
    {
        int casterObjID = param.casterObj.GetInstanceID();
        // Every step below runs when the event fires, so anchor positions and target state reflect
        // that moment rather than build time.
        return new OneTimeEvent(
            () => {
                if (atkAnchor == null || atkAnchor.Length == 0)
                    atkAnchor = "weapon_01";
                
                GameObject anchorObj = LuaUtil.GetSubGameObjectByID(casterObjID, atkAnchor);
                // The anchor's world position replaces the captured start point when the caster
                // has that child object.
                if (anchorObj != null)
                    startPos = anchorObj.transform.position;
                
                bool IsTrack = false;
                bool IsEject = false;
                int bulletSpeed = 25;

                if (skillstage != null)
                {
                    // A given stage supplies the speed directly, and only type 1 tracks.
                    bulletSpeed = skillstage.stage_param1;
                    IsTrack = (skillstage.stage_type == 1);
                }
                else
                {
                    // Without a stage, the speed comes from the first type 1 or 2 stage with a
                    // positive stage_param1, and a type 4 stage with a positive parameter seen
                    // before it marks the bullet as ejecting.
                    List<CSCSkillStageDesc> skillstages = U1Helper.GetAllSkillStages(param.skillID);
                    for (int i = 0; i < skillstages.Count; i++)
                    {
                        if (skillstages[i].stage_type == 1 || skillstages[i].stage_type == 2)
                        {
                            if (skillstages[i].stage_param1 > 0)
                            {
                                bulletSpeed = skillstages[i].stage_param1;
                                if (skillstages[i].stage_type == 1)
                                    IsTrack = true;
                                break;
                            }
                        }
                        if (skillstages[i].stage_type == 4 && skillstages[i].stage_param1 > 0)
                        {
                            IsEject = true;
                            continue;
                        }
							
                    }
                }
							
                CSPoint2D curPos = BattleLogicUtil.GetUnitCurPos(param.casterNetID);
                float distDiff = (float)CSPoint2D.Distance(curPos, param.targetPosSvr);
                float seekTIme = distDiff / bulletSpeed;


                // A target in simple state 4 keeps the position captured at build time; otherwise
                // the target's current shoot point is used.
                bool targetInAir = BattleLogicUtil.UnitHasSimpleState(targetNetID, 4);
                if (!targetInAir)
                {
                    BGCUCompCache target = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
                    if (target != null && target.CDataController != null)
                    {
                        targetPos = target.CDataController.GetShootPoint();
                    }
                }

                if (moveOnGround)
                {
                    targetPos.y = 0;
                }

                // With targeting method 36 the server logic supplies the impact point; its 2D x
                // and y become world x and z at height 0.
                if (skillstage.targeting_method == 36)
                {
                    CSPoint2D efxPoint = BattleLogicUtil.GetEfxPoint(param.casterNetID, param.skillInst.skillInstID,
                        skillstage.id, targetPos.x, targetPos.z);
                   
                    targetPos = new Vector3((float)efxPoint.x, 0f, (float)efxPoint.y);
                }

                BulletConf bulletConf = new BulletConf(startPos, targetPos, hitEfx, bulletEfx, casterObjID, targetObjID,
                    bulletSpeed, bulletEffectLevel, hitEffectLevel, skillstage.id, param.skillInst.skillInstID,
                    skillstage.stage_type, skillstage.targeting_method,
                    param.skillCDesc.hit_efx1_follow_anchor > 0);
                bulletConf.skillID = param.skillCDesc.id;

                // Bullet types are chosen in this order: curve, track, ejection, then normal.
                if (isCurve)
                    U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.CURVE, bulletConf);
                else if (IsTrack)
                    U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.TRACK, bulletConf);
                else if (IsEject)
                    U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.EJECTION, bulletConf);
                else
                    U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.NORM, bulletConf);
            });
    }

    /// <summary>
    /// Returns an event that plays the hit effect on the target object rather than spawning a
    /// bullet.
    /// </summary>
    private static AsyncEventBase GetPlayEfxOnShootPointEvent(SimpSkillStartParam param,
        string efxPath, int hitEffectLevel, int targetObjID)
    {
        int casterObjID = param.casterObj.GetInstanceID();
        return new OneTimeEvent(
            () => {
                BGCUCompCache caster = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
                BGCUCompCache target = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
                GameObject objCaster = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(casterObjID);

                Vector3 posOffset = new Vector3();
                if (objCaster != null && target != null)
                {
                    // The offset stays zero when the caster object or the target cache is gone by
                    // the time the event fires.
                    posOffset = target.CDataController.GetShootPointOffset(objCaster.transform.position);
                }

                string anchor = "Bip01 Spine1";
                int unitAnchor = 0;
                DeathDisplayUtil.unitAnchors.TryGetValue(anchor, out unitAnchor);

                bool bFollowAnchor = false;
                bool bEraseWithCaster = false;
                bool bEraseOnNoTarget = false;
                bool bLookAtTarget = false;
                bool bReleaseWhenEnd = false;
                int packedAnchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(
                    bFollowAnchor, bEraseWithCaster, bReleaseWhenEnd, bEraseOnNoTarget, bLookAtTarget);

                // Plays on the target at the "Bip01 Spine1" anchor with every anchor flag off, for
                // at least 3 units of duration.
                LuaObjectUtil.GObjEfxPlay(targetObjID, efxPath, unitAnchor, hitEffectLevel,
                posOffset.x, posOffset.y, posOffset.z,
                Math.Max(param.skillCDesc.hit_efx1_duration, 3), packedAnchorAttr, -1, true); 
            });
    }
}

/// <summary>
/// Each instance class below only chooses, in OnBegin, which event drives it; the four
/// SkillTemplate ones get a sequence that has already started.
/// </summary>
class STMeleeAttack : SkillInstBase
{
    public override void OnBegin()
    {
        skillEvent = new MeleeAttackSimp(ref param);
    }
}

class STShootAttack : SkillInstBase
{
    public override void OnBegin()
    {
        skillEvent = new ShootAttackSimp(ref param);
    }
}

class STLightningAttack : SkillInstBase
{
    public override void OnBegin()
    {
        // Marks the instance as a lightning skill before its event is created.
        isLightning = true;
        skillEvent = new LightningAttackSimp(ref param);
    }

    public override void OnEnd()
    {
        base.OnEnd();
        // Switches the line effect off and recycles the lightning object, then clears the field so
        // the recycle cannot run twice.
        if (lightningInst != null)
        {
            if (lineEffCtrl != null)
                lineEffCtrl.UpdateState(LineEffectState.InActive);
            LuaUtil.RecycleRes(lightningInst);
            lightningInst = null;
        }
    }

    public override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);
        // Ends early when the caster enters simple state 4 or the lightning line grows past 40
        // units.
        if (BattleLogicUtil.UnitHasSimpleState(param.casterNetID, 4)
            || (lineEffCtrl != null && lineEffCtrl.GetLineLength() > 40f))
            OnEnd();
    }
}

class STCurveShootAttack : SkillInstBase
{
    public override void OnBegin()
    {
        skillEvent = new CurveShootAttackSimp(ref param);
    }
}

class STMultShootAttack : SkillInstBase
{
    public override void OnBegin()
    {
        skillEvent = SkillTemplate.STMultShootAttack(param);
    }
}

class STRealShootAttack : SkillInstBase
{
    public override void OnBegin()
    {
        skillEvent = SkillTemplate.STRealShootAttack(param);
    }
}

class STEjectionAttack : SkillInstBase
{
    public override void OnBegin()
    {
        skillEvent = SkillTemplate.STEjectionAttack(param);
    }
}
