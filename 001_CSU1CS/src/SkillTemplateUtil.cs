/*
 * Static helpers shared by skill templates: three build and play attack sound events for a unit,
 * one launches a bullet, and one plays a hit effect at the target's shoot point. A sound name is
 * the unit's prefix joined to a skill field, plus an optional "_hit" or "_end" suffix. GGG battles
 * use the sound prefix and attack sound; other battles use the resource prefix and first attack
 * animation. The bullet helper picks speed and bullet kind from skill stage data and hands a
 * BulletConf to the bullet manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class SkillTemplateUtil
{
    /// <summary>
    /// Does nothing when the object has no component cache; with no data controller or unit
    /// description, no sound plays.
    /// </summary>
    public static void PlayAtkSound(GameObject gobj, CSCSkillCDesc skillCDesc)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gobj.GetInstanceID());
        if (comp == null)
        {
            return;
        }

        BGCUDataController cdata = comp.CDataController;
        if (cdata != null)
        {
            CSCUnitCDesc uniDesc = CSCGameDB.GetInstance().GetUnitCDesc(cdata.resID);
            if (uniDesc != null)
            {
                if (BattleLogicUtil.CurIsGGGBattle())
                {
                    AudioManager.Instance.PlaySoundEvent(uniDesc.sound_prefix + skillCDesc.atk_sound, gobj);
                }
                else
                {
                    AudioManager.Instance.PlaySoundEvent(uniDesc.res_prefix + skillCDesc.atkAnim1, gobj);
                }
            }
        }
    }

    /// <summary>
    /// Example: a sound prefix "u1_" and attack sound "fire" in a GGG battle play "u1_fire_hit".
    /// </summary>
    public static void PlayAtkHitSound(GameObject gobj, CSCSkillCDesc skillCDesc)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gobj.GetInstanceID());
        if (comp == null)
        {
            return;
        }

        BGCUDataController cdata = comp.CDataController;
        string animName = skillCDesc.atkAnim1;
        if (cdata != null)
        {
            CSCUnitCDesc uniDesc = CSCGameDB.GetInstance().GetUnitCDesc(cdata.resID);
            if (uniDesc != null)
            {
                if (BattleLogicUtil.CurIsGGGBattle())
                {
                    AudioManager.Instance.PlaySoundEvent(uniDesc.sound_prefix + skillCDesc.atk_sound + "_hit", gobj);
                }
                else
                {
                    AudioManager.Instance.PlaySoundEvent(uniDesc.res_prefix + skillCDesc.atkAnim1 + "_hit", gobj);
                }
            }
        }
    }

    /// <summary>
    /// Returns early on a null object or skill description; otherwise plays the "_end" event, built
    /// the same way as the hit sound.
    /// </summary>
    public static void StopSkillSound(GameObject gobj, CSCSkillCDesc skillCDesc)
    {
        if (gobj == null)
        {
            return;
        }

        if (skillCDesc == null)
        {
            return;
        }

        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gobj.GetInstanceID());
        if (comp == null)
        {
            return;
        }

        BGCUDataController cdata = comp.CDataController;
        string animName = skillCDesc.atkAnim1;

        if (cdata != null)
        {
            CSCUnitCDesc uniDesc = CSCGameDB.GetInstance().GetUnitCDesc(cdata.resID);
            if (uniDesc != null)
            {
                if (BattleLogicUtil.CurIsGGGBattle())
                {
                    AudioManager.Instance.PlaySoundEvent(uniDesc.sound_prefix + skillCDesc.atk_sound + "_end", gobj);
                }
                else
                {
                    AudioManager.Instance.PlaySoundEvent(uniDesc.res_prefix + skillCDesc.atkAnim1 + "_end", gobj);
                }
            }
        }
    }

    public static void DoBulletShootEvent(ref SimpSkillStartParam param, 
            Vector3 startPos,
            string atkAnchor, bool moveOnGround, bool isCurve,
            string bulletEfx, string hitEfx, CSCSkillStageDesc skillstage, 
            Vector3 targetPos, int bulletEffectLevel, int hitEffectLevel,
            int uniqID = 0)
    {
        // A null or empty anchor name falls back to "weapon_01"; when the caster has no such
        // sub-object, the passed startPos is kept.
        if (atkAnchor == null || atkAnchor.Length == 0)
        {
            atkAnchor = "weapon_01";
        }

        GameObject anchorObj = LuaUtil.GetSubGameObjectByID(param.casterObjID, atkAnchor);
        if (anchorObj != null)
        {
            startPos = anchorObj.transform.position;
        }

        bool isTracking = false;
        bool isEjection = false;

        // Default speed used when no stage supplies one.
        int bulletSpeed = 25;
        // A given stage is used as is: its first parameter is the speed even when zero, type 1
        // means tracking and type 4 means ejection.
        if (skillstage != null)
        {
            bulletSpeed = skillstage.stage_param1;
            isTracking = (skillstage.stage_type == 1);
            isEjection = (skillstage.stage_type == 4);
        }
        else
        {
            // Without a stage, the first stage in list order wins: type 1 or 2 with a positive
            // speed, or type 4 with both parameters positive. Example: a type 2 stage with param1
            // 0, followed by a type 4 stage with params 30 and 3, gives speed 30 and an ejection
            // bullet.
            List<CSCSkillStageDesc> skillStageDescList = U1Helper.GetAllSkillStages(param.skillID);
            for (int i = 0; i < skillStageDescList.Count; i++)
            {
                if (skillStageDescList[i].stage_type == 1 ||
                    skillStageDescList[i].stage_type == 2)
                {
                    if (skillStageDescList[i].stage_param1 > 0)
                    {
                        bulletSpeed = skillStageDescList[i].stage_param1;
                        skillstage = skillStageDescList[i];
                        if (skillStageDescList[i].stage_type == 1)
                        {
                            isTracking = true;
                        }
                        break;
                    }
                }
                if (skillStageDescList[i].stage_type == 4)
                {
                    if (skillStageDescList[i].stage_param1 > 0
                        && skillStageDescList[i].stage_param2 > 0) //必须参数合法
                    {
                        bulletSpeed = skillStageDescList[i].stage_param1;
                        skillstage = skillStageDescList[i];
                        isEjection = true;
                        break;
                    }
                }
            }
        }

        // Tracking bullets aim at the target's shoot point instead of targetPos, except when the
        // target has simple state 4.
        if (skillstage != null && skillstage.stage_type == 1 
            && !BattleLogicUtil.UnitHasSimpleState(param.targetNetID, 4))
        {
            //境界生物的命中点会Y坐标会在天上，需要在中心点特殊处理一下
            BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(param.targetObjID);
            if (comp != null && comp.CDataController != null)
            {
                targetPos = comp.CDataController.GetShootPoint();
            }
        }
        
        // Ground bullets fly at height 0.
        if (moveOnGround)
        {
            targetPos.y = 0;
        }

        // If no stage matched, the bullet flies at the default speed with stage type and method 0;
        // the bullet and hit effects come from the skill description, not from the arguments.
        BulletConf conf = new BulletConf(startPos, targetPos,
            param.skillCDesc.hitEfx1, param.skillCDesc.bulletEfx,
            param.casterObjID, param.targetObjID, bulletSpeed,
            bulletEffectLevel, hitEffectLevel, uniqID, param.skillInst.skillInstID,
            skillstage != null ? skillstage.stage_type : 0, skillstage != null ? skillstage.targeting_method : 0,
            (param.skillCDesc.hit_efx1_follow_anchor > 0));
        conf.skillID = param.skillCDesc.id;
        conf.uniqID = uniqID; // 真子弹的唯一ID需要设置
        // The order of checks decides the bullet kind: curve beats tracking, a positive uniqID
        // beats ejection, and normal is the fallback. Example: uniqID 7 with an ejection stage
        // creates a REAL bullet.
        if (isCurve)
        {
            U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.CURVE, conf);
        }
        else if (isTracking)
        {
            U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.TRACK, conf);
        }
        else if (uniqID > 0)
        {
            U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.REAL, conf);
        }
        else if (isEjection)
        {
            U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.EJECTION, conf);
        }
        else
        {
            U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.NORM, conf);
        }
    }

    /// <summary>
    /// Plays the effect on the target at the "Bip01 Spine1" anchor, offset by the target's shoot
    /// point relative to the caster position. A missing anchor name leaves anchor 0, and a missing
    /// caster or target data leaves a zero offset. All anchor attribute flags are off. The effect
    /// is destroyed after the skill's hit duration, but never under 3 seconds: 1.5 gives 3, and 5
    /// gives 5.
    /// </summary>
    public static void DoPlayEfxOnShootPointEvent(ref SimpSkillStartParam param, string efxPath, int hitEffectLevel)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(param.targetObjID);
        GameObject objInst = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(param.casterObjID);
        Vector3 offset = default(Vector3);
        if (objInst != null && comp != null && comp.CDataController != null)
        {
            offset = comp.CDataController.GetShootPointOffset(objInst.transform.position);
        }

        string anchorPath = "Bip01 Spine1";
        int anchor = 0;
        DeathDisplayUtil.unitAnchors.TryGetValue(anchorPath, out anchor);

        bool fsa = false;
        bool ufp = false;
        bool detach = false;
        bool usc = false;
        bool fp = false;
        int efxAttribute = DeathDisplayUtil.PackEfxAnchorAttr(fsa, ufp, detach, usc, fp);

        float destroyDelay = Math.Max(param.skillCDesc.hit_efx1_duration, 3.0f);
        LuaObjectUtil.GObjEfxPlay(param.targetObjID, efxPath, anchor,
            hitEffectLevel, offset.x, offset.y, offset.z, destroyDelay, efxAttribute, 
            -1, true);
    }
}
