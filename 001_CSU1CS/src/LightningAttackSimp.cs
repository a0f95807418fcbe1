/*
 * Plays a beam attack that joins caster and target with a line effect instead of a flying bullet.
 * OnInit turns any turret toward the target, sets the skill target, and starts the animation and
 * attack sound. It then schedules either one step at hitDelay or two steps when a second anchor
 * delay is configured. Steps plays the caster and hit effects and starts an asynchronous load of
 * the beam effect. OnUpdate polls that load each frame and passes the result to InitLineEffect,
 * which binds it to both units and stores it on the skill instance, or ends the sequence if
 * nothing was loaded.
 */
using UnityEngine;
using System;

/// <summary>
/// 技能序列
/// 远程攻击 光线
/// </summary>
class LightningAttackSimp : SimpleSequenceBase
{
    private SimpSkillStartParam param;

    private BGCUCompCache casterCompcache;
    private BGCUCompCache targetCompcache;

    private int casterObjID;
    private int targetObjID;

    protected AsyncPoolCreateObjectRequest asyncRequest;

    private int atkEfxQuality = (int)CUnitQualityDegree.Middle;
    private int hitEfxQuality = (int)CUnitQualityDegree.Middle;
    private int bulletEfxQuality = (int)CUnitQualityDegree.Middle;

    public LightningAttackSimp(ref SimpSkillStartParam param)
    {
        this.param = param;
    }

    public override void OnInit()
    {
        casterObjID = param.casterObj.GetInstanceID();
        targetObjID = param.targetObj.GetInstanceID();

        casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
        targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);

        atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
        hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;
        bulletEfxQuality = casterCompcache.CDataController.bulletEffectLevel;

        if (param.skillCDesc.is_influence_by_effect_quality > 0)
        {
            atkEfxQuality = (int)CUnitQualityDegree.Middle;
            hitEfxQuality = (int)CUnitQualityDegree.Middle;
            bulletEfxQuality = (int)CUnitQualityDegree.Middle;
        }

        // Only casters with a turret controller are turned, toward the target's visual position.
        BGCUTurretController m_TurretController = casterCompcache.CTurretCtrl;
        if (m_TurretController != null)
        {
            m_TurretController.OnTurretTurn(targetCompcache.CDataController.GetVisiualPosition());
        }

        if (param.casterNetID != param.targetNetID)
        {
            casterCompcache.CDataController.OnUnitSetSkillTarget(param.targetNetID);
        }

        if (param.skillCDesc.atkAnim1 != string.Empty)
        {
            LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID , param.skillCDesc.atkAnim1);
        }

        SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);

        // A positive second anchor delay switches to two steps, using hitDelay and the sum of the
        // three anchor delays; for example, 0.2 + 0.3 + 0.1 gives 0.6.
        float anchor1Delay = param.skillCDesc.floats[0];
        float anchor2Delay = param.skillCDesc.floats[1];
        float anchor3Delay = param.skillCDesc.floats[2];
        if (anchor2Delay > 0)
        {
            SetTwoStepDelay(param.skillCDesc.hitDelay, anchor1Delay + anchor2Delay + anchor3Delay);
        }
        else
        {
            SetOneStepDelay(param.skillCDesc.hitDelay);
        }

        Begin();
    }

    public override void Steps(int idx)
    {
        // Index 1 plays only the hit sound, and any other index plays the attack, beam and hit
        // effects.
        if (idx == 1)
        {
            SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);
        }
        else
        {
            if (param.skillCDesc.atkEfx1 != string.Empty)
            {
                string attach_point1 = param.skillCDesc.strings[0];
                // A null or empty attach point falls back to the root anchor, and an anchor name
                // that is not found leaves the index at 0.
                if (attach_point1 == null || attach_point1.Length == 0)
                {
                    attach_point1 = DeathDisplayUtil.kUnitAnchor_Root;
                }

                int obj_anchor_anchor_index = 0;
                DeathDisplayUtil.unitAnchors.TryGetValue(attach_point1, out obj_anchor_anchor_index);

                bool follow_anchor = param.skillCDesc.atk_efx1_follow_anchor > 0;
                bool inherit_rot = param.skillCDesc.atk_efx1_inherit_rot > 0;
                bool from_anchor = true;
                bool use_world_space = true;
                bool target_anchor = false;
                int anchor_attr = DeathDisplayUtil.PackEfxAnchorAttr(follow_anchor, inherit_rot, from_anchor, use_world_space, target_anchor);

                LuaObjectUtil.GObjEfxPlay(casterObjID, param.skillCDesc.atkEfx1, obj_anchor_anchor_index,
                    atkEfxQuality,
                    0,
                    0,
                    0,
                    Math.Max(param.skillCDesc.atk_efx1_duration, 1f),
                    anchor_attr, -1, false);
            }

            // Without a bullet effect, or with bullet quality not below UltraLow, no beam is
            // loaded, so no line effect ever appears.
            if (param.skillCDesc.bulletEfx != string.Empty && bulletEfxQuality < (int)CUnitQualityDegree.UltraLow)
            {
                CSCSkillSDesc sDesc = CSCGameDB.GetInstance().GetSkillSDesc(param.skillID);
                // The beam's life starts as attacktime and is replaced by the summed anchor delays
                // when the second delay is positive. An attacktime below 0 or above 10 gives -1
                // instead; attacktime 5 with delays 0.2/0.3/0.1 gives a life of 0.6.
                float timer = (float)sDesc.attacktime;

                float anchor1Delay = param.skillCDesc.floats[0];
                float anchor2Delay = param.skillCDesc.floats[1];
                float anchor3Delay = param.skillCDesc.floats[2];
                if (anchor2Delay > 0)
                {
                    timer = anchor1Delay + anchor2Delay + anchor3Delay;
                }
                bool infinite = sDesc.attacktime < 0 || sDesc.attacktime > 10;
                float life = infinite ? -1 : timer;

                asyncRequest = LuaUtil.AsyncCreateEffectByQuality(bulletEfxQuality, param.skillCDesc.bulletEfx, life);
            }

            if (param.skillCDesc.hitEfx1 != string.Empty)
            {
                // The hit effect is always put on the target's spine anchor rather than a
                // configured anchor.
                string attachPoint1 = DeathDisplayUtil.kUnitAnchor_Bip01Spine1;

                int obj_anchor_anchor_index = 0;
                DeathDisplayUtil.unitAnchors.TryGetValue(attachPoint1, out obj_anchor_anchor_index);

                bool follow_anchor = param.skillCDesc.hit_efx1_follow_anchor > 0;
                bool inherit_rot = true;
                bool from_anchor = false;
                bool use_world_space = false;
                bool target_anchor = false;
                int anchor_attr = DeathDisplayUtil.PackEfxAnchorAttr(follow_anchor, inherit_rot, from_anchor, use_world_space, target_anchor);

                LuaObjectUtil.GObjEfxPlay(targetObjID, param.skillCDesc.hitEfx1, obj_anchor_anchor_index,
                    hitEfxQuality,
                    0,
                    0,
                    0,
                    Math.Max(param.skillCDesc.hit_efx1_duration, 1f),
                    anchor_attr, -1, false);
            }
        }
    }

    public override void OnUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);

        // While Update returns true the object is not ready and is polled again next frame.
        // Clearing the field afterwards makes InitLineEffect run once per request.
        if (asyncRequest != null)
        {
            if (asyncRequest.Update())
            {
                return;
            }

            var iObj = asyncRequest.GetObject();
            var obj = iObj as GameObject;
            InitLineEffect(obj);

            asyncRequest = null;
        }
    }

    private void InitLineEffect(GameObject lineEffect)
    {
        // A null load result ends the sequence through TriggerEnd, and nothing is stored on the
        // skill instance.
        if (lineEffect == null)
        {
            TriggerEnd();
            return;
        }

        LineEffectController oScript = lineEffect.GetComponent<LineEffectController>();
        // Without a LineEffectController the object is still stored on the skill instance but is
        // never bound to either unit.
        if (oScript != null)
        {
            string attach_point1 = param.skillCDesc.strings[0];
            string attach_point2 = DeathDisplayUtil.kUnitAnchor_Bip01Spine1;
            // Only an empty string falls back to weapon_01 here; the caster end uses this anchor,
            // and the target end always uses the spine.
            if (attach_point1 == string.Empty)
            {
                attach_point1 = "weapon_01";
            }

            oScript.SetAtker(casterObjID, attach_point1);
            oScript.AddTarget(targetObjID, attach_point2);
            oScript.UpdateState(LineEffectState.Actived);
        }
        param.skillInst.SetLinghtningInst(lineEffect);
    }
}
