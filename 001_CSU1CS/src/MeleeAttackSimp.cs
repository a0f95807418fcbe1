/*
 * Plays a melee hit as a one-step sequence. OnInit turns the caster toward the target, starts the
 * animation, attack effect and sound, and schedules one step at the skill's hitDelay. Steps then
 * plays the hit effect on the target and the hit sound. The target's visual radius and fly height
 * are read once in OnInit and reused in Steps to place the hit effect.
 */
using UnityEngine;
using System;

/// <summary>
/// 技能序列
/// 近战攻击
/// </summary>
class MeleeAttackSimp : SimpleSequenceBase
{
    private SimpSkillStartParam param;

    private BGCUCompCache casterCompcache;
    private BGCUCompCache targetCompcache;

    private int targetObjID;
    private float targetVisualRadius;
    private float targetFlyHeight;

    private int atkEfxQuality = (int)CUnitQualityDegree.Middle;
    private int hitEfxQuality = (int)CUnitQualityDegree.Middle;
    private int bulletEfxQuality = (int)CUnitQualityDegree.Middle;


    public MeleeAttackSimp(ref SimpSkillStartParam param)
    {
        this.param = param;
    }

    public override void OnInit()
    {
        int casterObjID = param.casterObj.GetInstanceID();
        targetObjID = param.targetObj.GetInstanceID();

        casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
        // These values are taken at the start of the swing, so Steps offsets the hit effect by the
        // target's size and height as they were then.
        targetVisualRadius = targetCompcache.CDataController.visualRadius;
        targetFlyHeight = targetCompcache.CDataController.flyHeight;

        atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
        hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;
        bulletEfxQuality = casterCompcache.CDataController.bulletEffectLevel;

        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            atkEfxQuality = (int)CUnitQualityDegree.Middle;
            hitEfxQuality = (int)CUnitQualityDegree.Middle;
            bulletEfxQuality = (int)CUnitQualityDegree.Middle;
        }

        // Self-casts skip both setting the skill target and the single attacking-rotation update,
        // which uses this frame's Time.deltaTime.
        if (param.casterNetID != param.targetNetID)
        {
            casterCompcache.CDataController.OnUnitSetSkillTarget(param.targetNetID);
            casterCompcache.CMovment.UpdateRotation2DAttacking(Time.deltaTime);
        }        

        if (param.skillCDesc.atkAnim1 != string.Empty)
        {
            LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
        }

        if (param.skillCDesc.atkEfx1 != string.Empty)
        {
            // A null or empty attach point defaults to root, and an anchor name that is not found
            // leaves the index at 0.
            string attach_point1 = param.skillCDesc.strings[0];
            if (attach_point1 == null || attach_point1.Length == 0)
            {
                attach_point1 = "root";
            }

            int obj_anchor_anchor_index = 0;
            DeathDisplayUtil.unitAnchors.TryGetValue(attach_point1, out obj_anchor_anchor_index);

            bool follow_anchor = param.skillCDesc.atk_efx1_follow_anchor > 0;
            bool inherit_rot = param.skillCDesc.atk_efx1_inherit_rot > 0;
            bool from_anchor = true;
            bool use_world_space = true;
            bool target_anchor = false;
            // Both follow and rotation come from the skill's attack-effect flags, and world space
            // is used.
            int anchor_attr = DeathDisplayUtil.PackEfxAnchorAttr(follow_anchor, inherit_rot, from_anchor, use_world_space, target_anchor);

            LuaObjectUtil.GObjEfxPlay(casterObjID, param.skillCDesc.atkEfx1, obj_anchor_anchor_index,
                atkEfxQuality,
                0,
                0,
                0,
                Math.Max(param.skillCDesc.atk_efx1_duration, 1f),
                anchor_attr, -1, false);
        }

        SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);

        SetOneStepDelay(param.skillCDesc.hitDelay);
        Begin();
    }

    public override void Steps(int idx)
    {
        if (param.skillCDesc.hitEfx1 != string.Empty)
        {
            // The hit anchor comes from hit_efx1_anchor and defaults to the spine anchor when it
            // is null or empty.
            string attach_point1 = param.skillCDesc.hit_efx1_anchor;
            if (attach_point1 == null || attach_point1.Length == 0)
            {
                attach_point1 = DeathDisplayUtil.kUnitAnchor_Bip01Spine1;
            }

            int obj_anchor_anchor_index = 0;
            DeathDisplayUtil.unitAnchors.TryGetValue(attach_point1, out obj_anchor_anchor_index);

            bool follow_anchor = param.skillCDesc.hit_efx1_follow_anchor > 0;
            bool inherit_rot = param.skillCDesc.hit_efx1_inherit_rot > 0;
            bool from_anchor = false;
            bool use_world_space = true;
            bool target_anchor = false;
            int anchor_attr = DeathDisplayUtil.PackEfxAnchorAttr(follow_anchor, inherit_rot, from_anchor, use_world_space, target_anchor);

            // A positive ints[0] scatters the effect across the ground: x and z are each Range(0,
            // 2r) minus r, so a radius of 0.5 gives offsets between -0.5 and 0.5. A positive
            // ints[1] lowers the effect by the target's fly height; a height of 3 gives y = -3.
            double x = 0, y = 0, z = 0;
            if(param.skillCDesc.ints[0] > 0)
            {
                float visualRadius = targetVisualRadius;
                x = UnityEngine.Random.Range(0f, 2 * visualRadius) - visualRadius;
                z = UnityEngine.Random.Range(0f, 2 * visualRadius) - visualRadius;
            }
            if (param.skillCDesc.ints[1] > 0)
            {
                y = -targetFlyHeight;
            }

            // The offsets are passed with the duration raised to at least 1, and the final
            // argument is true here, unlike the caster's attack effect.
            LuaObjectUtil.GObjEfxPlay(targetObjID, param.skillCDesc.hitEfx1,
                obj_anchor_anchor_index,
                hitEfxQuality,
                x,
                y,
                z,
                Math.Max(param.skillCDesc.hit_efx1_duration, 1f),
                anchor_attr, -1, true);
        }

        // The hit sound plays even when no hit effect is configured.
        SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);
    }
}
