/*
 * Plays a ranged projectile attack tied to the skill's chant stage. OnInit resolves both units and
 * fixes the launch and aim points at half visual height. It adds up stage preparation time through
 * the first chant stage, rounds it up to a tenth, and schedules one step after that. Steps fires a
 * bullet that carries that stage, or plays the hit effect at the shoot point when the bullet is
 * disabled, then plays the hit sound.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 技能序列
/// 远程攻击
/// </summary>
class ShootAttackSimp : SimpleSequenceBase
{
    private SimpSkillStartParam param;

    private BGCUCompCache casterCompcache;
    private BGCUCompCache targetCompcache;

    /// <summary>
    /// This holds the first stage of type ChantAndSetoff or ChantTwoTimes, and stays null when the
    /// skill has no such stage.
    /// </summary>
    private CSCSkillStageDesc shootStage;

    private Vector3 startPos = new Vector3();
    private Vector3 targetPos = new Vector3();

    private int atkEfxQuality = (int)CUnitQualityDegree.Middle;
    private int hitEfxQuality = (int)CUnitQualityDegree.Middle;
    private int bulletEfxQuality = (int)CUnitQualityDegree.Middle;

    public ShootAttackSimp(ref SimpSkillStartParam param)
    {
        this.param = param;
    }

    public override void OnInit()
    {
        int casterObjID = param.casterObj.GetInstanceID();
        int targetObjID = param.targetObj.GetInstanceID();

        casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);

        startPos = casterCompcache.CDataController.GetVisiualPosition();
        startPos.y += casterCompcache.CDataController.visualHeight / 2;

        targetPos = targetCompcache.CDataController.GetVisiualPosition();
        targetPos.y += targetCompcache.CDataController.visualHeight / 2;

        atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
        hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;
        bulletEfxQuality = casterCompcache.CDataController.bulletEffectLevel;

        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            atkEfxQuality = (int)CUnitQualityDegree.Middle;
            hitEfxQuality = (int)CUnitQualityDegree.Middle;
            bulletEfxQuality = (int)CUnitQualityDegree.Middle;
        }

        // Each prepare_time is divided by 1000 and added through the first chant stage, that stage
        // included.
        float delayTime = 0;
        List<CSCSkillStageDesc> skillStageList = U1Helper.GetAllSkillStages(param.skillID);
        for(int i = 0; i < skillStageList.Count; ++i)
        {
            var skillStage = skillStageList[i];

            if(skillStage.prepare_time > 0)
            {
                delayTime += ((float)skillStage.prepare_time / 1000f);
            }

            if (skillStage.stage_type == (int)CSCSkillStage.ChantAndSetoff || skillStage.stage_type == (int)CSCSkillStage.ChantTwoTimes)
            {
                shootStage = skillStage;
                break;
            }
        }
        // The delay is rounded up to the next tenth, so 0.25 becomes 0.3 and 0 stays 0.
        delayTime = Mathf.Ceil(delayTime / 0.1f) * 0.1f;

        // A ChantTwoTimes shoot stage leaves the skill target unset, and self-casts never set it.
        if (param.casterNetID != param.targetNetID)
        {
            if (shootStage == null || shootStage.stage_type != (int)CSCSkillStage.ChantTwoTimes)
            {
                casterCompcache.CDataController.OnUnitSetSkillTarget(param.targetNetID);
            }
        }

        if (param.skillCDesc.atkAnim1 != string.Empty)
        {
            LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
        }

        if (param.skillCDesc.atkEfx1 != string.Empty)
        {
            string attach_point1 = param.skillCDesc.strings[0];
            if (attach_point1 == null || attach_point1.Length == 0)
            {
                attach_point1 = "root";
            }

            int obj_anchor_anchor_index = 0;
            DeathDisplayUtil.unitAnchors.TryGetValue(attach_point1, out obj_anchor_anchor_index);

            bool follow_anchor = param.skillCDesc.atk_efx1_follow_anchor > 0;
            bool inherit_rot = true;
            bool from_anchor = true;
            bool use_world_space = true;
            // When atk_efx1_lookat_target is positive, the target-anchor bit is packed, and
            // targetObjID is passed with the effect.
            bool target_anchor = param.skillCDesc.atk_efx1_lookat_target > 0;
            int anchor_attr = DeathDisplayUtil.PackEfxAnchorAttr(follow_anchor, inherit_rot, from_anchor, use_world_space, target_anchor);

            LuaObjectUtil.GObjEfxPlay(casterObjID, param.skillCDesc.atkEfx1, obj_anchor_anchor_index,
                atkEfxQuality,
                0,
                0,
                0,
                Math.Max(param.skillCDesc.atk_efx1_duration, 1f),
                anchor_attr,
                targetObjID, false);
        }

        SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);

        SetOneStepDelay(delayTime);

        Begin();
    }

    public override void Steps(int idx)
    {
        if (param.skillCDesc.bulletEfx != string.Empty && bulletEfxQuality < (int)CUnitQualityDegree.UltraLow)
        {
            string attach_point1 = param.skillCDesc.strings[0];
            bool has_drop = param.skillCDesc.ints[1] == 1;
            string hit_efx_path = param.skillCDesc.hitEfx1;
            string bullet_efx_path = param.skillCDesc.bulletEfx;

            // The stage is looked up again before firing. When none exists no bullet is fired, and
            // because this branch was taken, no hit effect plays either.
            List<CSCSkillStageDesc> skillStageList = U1Helper.GetAllSkillStages(param.skillID);
            for (int i = 0; i < skillStageList.Count; ++i)
            {
                var skillStage = skillStageList[i];
                if (skillStage.stage_type == (int)CSCSkillStage.ChantAndSetoff || skillStage.stage_type == (int)CSCSkillStage.ChantTwoTimes)
                {
                    shootStage = skillStage;
                    break;
                }
            }

            if (shootStage != null)
            {
                SkillTemplateUtil.DoBulletShootEvent(ref param,
                    startPos,
                    attach_point1,
                    has_drop,
                    false,
                    hit_efx_path,
                    bullet_efx_path,
                    shootStage,
                    targetPos,
                    bulletEfxQuality,
                    hitEfxQuality
                    );
            }
        }
        else if (param.skillCDesc.hitEfx1 != string.Empty)
        {
            // This runs only when the bullet branch is skipped, so a configured hit effect is
            // shown at the shoot point instead.
            SkillTemplateUtil.DoPlayEfxOnShootPointEvent(ref param, param.skillCDesc.hitEfx1, hitEfxQuality);
        }

        // The hit sound plays whichever branch ran.
        SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);        
    }
}
