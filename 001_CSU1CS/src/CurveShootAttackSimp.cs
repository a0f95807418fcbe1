/*
 * Plays a ranged bullet attack from caster to target as a sequence with one timed step. OnInit
 * looks up both units' component caches by instance ID and fixes the launch and aim points. It
 * picks effect quality levels, starts the attack animation, effect and sound, then schedules one
 * step after the summed stage preparation time and calls Begin. Steps fires the bullet between the
 * stored points and plays the hit sound. The points are taken once in OnInit, so the bullet aims
 * where the target stood when the skill began.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 技能序列
/// 远程攻击
/// </summary>
class CurveShootAttackSimp : SimpleSequenceBase
{
    private SimpSkillStartParam param;

    private BGCUCompCache casterCompcache;
    private BGCUCompCache targetCompcache;

    private int casterObjID;
    private int targetObjID;

    private Vector3 startPos = new Vector3();
    private Vector3 targetPos = new Vector3();

    private int atkEfxQuality = (int)CUnitQualityDegree.Middle;
    private int hitEfxQuality = (int)CUnitQualityDegree.Middle;
    private int bulletEfxQuality = (int)CUnitQualityDegree.Middle;

    public CurveShootAttackSimp(ref SimpSkillStartParam param)
    {
        this.param = param;
    }

    public override void OnInit()
    {
        casterObjID = param.casterObj.GetInstanceID();
        targetObjID = param.targetObj.GetInstanceID();

        casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);

        // Adding half the visual height moves both points from the unit's visual position up to
        // mid-body; a height of 2 lifts y by 1.
        startPos = casterCompcache.CDataController.GetVisiualPosition();
        startPos.y += casterCompcache.CDataController.visualHeight / 2;

        targetPos = targetCompcache.CDataController.GetVisiualPosition();
        targetPos.y += targetCompcache.CDataController.visualHeight / 2;

        atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
        hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;
        bulletEfxQuality = casterCompcache.CDataController.bulletEffectLevel;

        // A positive flag replaces all three of the caster's own effect levels with Middle.
        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            atkEfxQuality = (int)CUnitQualityDegree.Middle;
            hitEfxQuality = (int)CUnitQualityDegree.Middle;
            bulletEfxQuality = (int)CUnitQualityDegree.Middle;
        }

        // When the caster targets itself, its skill target is left as it was.
        if (param.casterNetID != param.targetNetID)
        {
            casterCompcache.CDataController.OnUnitSetSkillTarget(param.targetNetID);
        }        

        if (param.skillCDesc.atkAnim1 != string.Empty)
        {
            LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
        }

        if (param.skillCDesc.atkEfx1 != string.Empty)
        {
            int obj_anchor_anchor_index = 0;

            bool follow_anchor = false;
            bool inherit_rot = true;
            bool from_anchor = true;
            bool use_world_space = false;
            bool target_anchor = false;
            // The attack effect plays at anchor index 0 with inherited rotation and no offset, and
            // its duration is raised to at least 1.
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

        // The delay adds each stage's prepare_time divided by 1000, up to and including the first
        // chant stage. For example, 500 followed by a chant stage with 300 gives 0.8. With no
        // chant stage every stage is added, and with no stages the delay stays 0.
        float delayTime = 0;
        List<CSCSkillStageDesc> skillStageList = U1Helper.GetAllSkillStages(param.skillID);
        for (int i = 0; i < skillStageList.Count; ++i)
        {
            var skillStage = skillStageList[i];

            if (skillStage.prepare_time > 0)
            {
                delayTime += ((float)skillStage.prepare_time / 1000f);
            }

            if (skillStage.stage_type == (int)CSCSkillStage.ChantAndSetoff || skillStage.stage_type == (int)CSCSkillStage.ChantTwoTimes)
            {
                break;
            }
        }

        SetOneStepDelay(delayTime);

        Begin();
    }

    public override void Steps(int idx)
    {
        // The bullet is skipped when no bullet effect is set or the bullet quality is not below
        // UltraLow, but the hit sound below still plays.
        if (param.skillCDesc.bulletEfx != string.Empty && bulletEfxQuality < (int)CUnitQualityDegree.UltraLow)
        {
            string attach_point1 = param.skillCDesc.strings[0];
            bool has_drop = param.skillCDesc.ints[1] == 1;
            string hit_efx_path = param.skillCDesc.hitEfx1;
            string bullet_efx_path = param.skillCDesc.bulletEfx;

            // No bullet is fired when the target cache is null or the target already has the Death
            // state.
            if (targetCompcache != null && !BattleLogicUtil.UnitHasState(targetCompcache.CDataController.netID, StateDefine.Death))
            {
                SkillTemplateUtil.DoBulletShootEvent(ref param,
                    startPos,
                    attach_point1,
                    has_drop,
                    true,
                    hit_efx_path,
                    bullet_efx_path,
                    null,
                    targetPos,
                    bulletEfxQuality,
                    hitEfxQuality);
            }
        }
        
        SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);
    }
}
