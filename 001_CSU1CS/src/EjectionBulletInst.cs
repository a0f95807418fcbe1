/*
 * A bullet that flies to a target and then bounces on to further units chosen by battle logic.
 * OnCreate resolves the target and starts creating the bullet effect, and InitBullet sets the
 * effect object up at conf.startPos. OnUpdate moves it in a straight line toward the target's live
 * position. When the flight time runs out, it asks BattleLogicUtil.GetEjectionUnit for the next
 * unit; a unit other than the last starts a new leg through RefreshTarget from the point just
 * reached. Otherwise the hit effect plays once, and after at least one bounce with no next unit
 * the effect is recycled and the bullet deactivates.
 */
using UnityEngine;
using U1GGG;
using CSU1CS;

public class EjectionBulletInst : BulletInst {
    // target info
    int targetNetID;
    /// <summary>
    /// Transform of the target object, used to follow a moving target; null when the object is not
    /// found.
    /// </summary>
    Transform targetTrans;
    Vector3 trackTargetPos;
    /// <summary>
    /// End point of the current leg, which becomes the start of the next one.
    /// </summary>
    Vector3 lastEjectionPos;
    /// <summary>
    /// Net id of the unit the last bounce went to; a new leg starts only for a different unit.
    /// </summary>
    int lastTargetNetId;
    /// <summary>
    /// Set at the first bounce; from then on, finding no next unit ends the bullet.
    /// </summary>
    bool isbegin;
    public EjectionBulletInst(int id) : base(id) {
        this.id = id;
        bulletType = BULLET_TYPE.EJECTION;
    }

    public override void OnCreate(BulletConf _conf) {
        bulletQuality = _conf.bulletEffectLevel;
        hitQuality = _conf.hitEffectLevel;
        conf = _conf;
        GameObject targetObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.targetInstID);
        if (targetObj) {
            targetTrans = targetObj.transform;
        }
        // get netID
        BGCUCompCache targetCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
        if (targetCompCache) {
            BGCUDataController ctrler = targetCompCache.CDataController;
            if (ctrler != null) {
                targetNetID = ctrler.netID;
                CSCUnitCDesc unitCDesc = ctrler.unitCDesc;

                // For a unit with the death state, the target point moves to its hit effect
                // anchor, or to root when no anchor is named.
                bool hasSimpleState = BattleLogicUtil.UnitHasSimpleState(ctrler.netID, (int)state_type.state_death);
                if (hasSimpleState) {
                    string anchorName = unitCDesc.hit_efx_anchor;
                    if (anchorName == null || anchorName.Length == 0) {
                        anchorName = "root";
                    }
                    int anchorIdx = 0;
                    DeathDisplayUtil.unitAnchors.TryGetValue(anchorName, out anchorIdx);
                    Transform anchorTrans = ctrler.GetAnchorByIndex(anchorIdx);
                    if (anchorTrans != null) {
                        conf.targetPos = anchorTrans.position;
                    }
                }

            }
        }
        // trackTargetPos starts as the target point and follows the target's transform whenever
        // one was found.
        trackTargetPos = conf.targetPos;
        if (targetTrans != null) {
            trackTargetPos = targetTrans.position;
        }

        isActive = true;
        // The effect request; OnUpdate waits on it through UpdateAsyncLoad.
        asyncRequest = LuaUtil.AsyncCreateEffectByQuality(bulletQuality, conf.bulletEfx, -1f);
    }

    /// <summary>
    /// Starts a new leg on the same effect object, from lastEjectionPos (the previous end point)
    /// toward the new conf.targetPos, which then becomes lastEjectionPos.
    /// </summary>
    public void RefreshTarget() {
        if (bulletObj == null) {
            isValidInst = false;
            return;
        } else {
            isValidInst = true;
        }

        bulletObjTrans = bulletObj.transform;

        // cal trail life span
        trailDisapearDelay = LuaUtil.GetEfxDisapearDelay(bulletObj);

        // 当前状态 =》 运动状态
        bExploded = false;

        flyDir = conf.targetPos - lastEjectionPos;
        float distXZ = Mathf.Sqrt(flyDir.x * flyDir.x + flyDir.z * flyDir.z);
        // Flight time uses horizontal distance only and is rounded up to a tenth of a second: 5
        // units at flySpd 12 gives 0.4167 s, stored as 0.5 s.
        leftTime = distXZ / conf.flySpd;
        leftTime = Mathf.Ceil(leftTime / 0.1f) * 0.1f;
        totalFlyTime = leftTime;

        // resetPosAndRotation
        bulletObjTrans.position = lastEjectionPos;
        // The next bounce will start from this target point.
        lastEjectionPos = conf.targetPos;
        bulletObjTrans.LookAt(conf.targetPos);
        GameObject targetObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.targetInstID);
        if (targetObj) {
            targetTrans = targetObj.transform;
        }

        trackTargetPos = conf.targetPos;
        if (targetTrans != null) {
            trackTargetPos = targetTrans.position;
        }
    }
    protected override void InitBullet() {
        if (bulletObj == null) {
            isValidInst = false;
            return;
        } else {
            isValidInst = true;
        }

        bulletObjTrans = bulletObj.transform;

        // cal trail life span
        trailDisapearDelay = LuaUtil.GetEfxDisapearDelay(bulletObj);

        GameObject casterObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.atkerInstID);
        if (casterObj != null) {
            // The effect takes the caster's scale, and its particles are scaled to match.
            bulletObjTrans.localScale = casterObj.transform.localScale;
            LuaUtil.ScaleParticleByParent(bulletObj);
        }

        // 当前状态 =》 运动状态
        bExploded = false;

        flyDir = conf.targetPos - conf.startPos;
        lastEjectionPos = conf.targetPos;
        float distXZ = Mathf.Sqrt(flyDir.x * flyDir.x + flyDir.z * flyDir.z);
        // Same rounding as in RefreshTarget, here over the distance from conf.startPos.
        leftTime = distXZ / conf.flySpd;
        leftTime = Mathf.Ceil(leftTime / 0.1f) * 0.1f;
        totalFlyTime = leftTime;


        // resetPosAndRotation
        bulletObjTrans.position = conf.startPos;
        bulletObjTrans.LookAt(conf.targetPos);
        // No bounce yet, so at the first arrival a missing next unit only plays the hit effect.
        isbegin = false;
    }

    public override void OnUpdate(float delta) {
        // 需要等待异步加载完成
        if (UpdateAsyncLoad()) {
            return;
        }

        if (!isValidInst) {
            return;
        }

        leftTime -= delta;

        if (leftTime <= 0.0f) {
            // On arrival, the caster's net id (0 when its cache is gone) and the skill pick the
            // next unit; while leftTime stays at or below zero, this check repeats every frame.
            int netID = 0;
            BGCUCompCache atkerCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.atkerInstID);
            if (atkerCompCache != null && atkerCompCache.CDataController != null) {
                netID = atkerCompCache.CDataController.netID;
            }
            CSBattleUnit targetUnit = BattleLogicUtil.GetEjectionUnit(netID, conf.skillInstID);
            if (targetUnit != null && targetUnit.netID != lastTargetNetId) {
                isbegin = true;
                lastTargetNetId = targetUnit.netID;
                // The new leg starts at the point just reached; only x and z come from battle
                // logic (its Y becomes z), and y stays that of the previous target.
                conf.startPos = lastEjectionPos;
                conf.targetInstID = BGObjectInstanceIDManager.GetInstance().GetInstIDByNetID(targetUnit.netID);
                conf.targetPos.x = (float)targetUnit.GetCurPosX();
                conf.targetPos.z = (float)targetUnit.GetCurPosY();
                RefreshTarget();
                return;
            } else if (isbegin && targetUnit == null) {
                // Recycling does not return here, so the hit effect below still plays this frame
                // if it has not played yet.
                LuaUtil.RecycleRes(bulletObj);
                isActive = false;
            }

            // bExploded limits the hit effect to once per leg; RefreshTarget clears it.
            if (!bExploded) {
                BGCUCompCache bgCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
                if (bgCompCache != null) {
                    BGCUDataController ctrler = bgCompCache.CDataController;
                    if (ctrler != null) {
                        CSCUnitCDesc unitCDesc = ctrler.unitCDesc;

                        bool hasSimpleState = BattleLogicUtil.UnitHasSimpleState(ctrler.netID, (int)state_type.state_death);
                        // A target with the death state and its own hit effect gets that effect on
                        // its anchor for at least 1 second; otherwise the bullet's hitEfx plays
                        // for 2 seconds at the tracked point.
                        if (hasSimpleState && unitCDesc.hit_efx != string.Empty) {
                            float duration = Mathf.Max(unitCDesc.hit_efx_duration, 1);

                            int anchorIdx = 0;
                            string anchorName = unitCDesc.hit_efx_anchor;
                            if (anchorName == null || anchorName.Length == 0) {
                                anchorName = "root";
                            }
                            DeathDisplayUtil.unitAnchors.TryGetValue(anchorName, out anchorIdx);

                            int packedAnchor = DeathDisplayUtil.PackEfxAnchorAttr(true, true, true, true, false);

                            int efxInstID = 0;
                            GameObject ret = LuaUtil.AsyncLoaderCreateEffectByQuality(hitQuality, unitCDesc.hit_efx, duration, out efxInstID);
                            if (ret) {
                                bgCompCache.CEffectController.OnAddEfxToAnchor(efxInstID, anchorIdx, duration, packedAnchor, false);
                            }
                        } else {
                            int efxInstID = 0;
                            GameObject efx = LuaUtil.AsyncLoaderCreateEffectByQuality(hitQuality, conf.hitEfx, 2f, out efxInstID);
                            if (efx != null) {
                                efx.transform.position = trackTargetPos;
                            }
                        }
                    }
                } else {
                    int efxInstID = 0;
                    GameObject efx = LuaUtil.AsyncLoaderCreateEffectByQuality(hitQuality, conf.hitEfx, 2f, out efxInstID);
                    if (efx != null) {
                        efx.transform.position = trackTargetPos;
                    }
                }

                bExploded = true;
                if (bulletObj) {
                    LuaUtil.DisableMarkedObjects(bulletObj);
                }
            }
        } else {
            // track to unit
            if (!BattleLogicUtil.UnitHasSimpleState(targetNetID, (int)state_type.state_hide) && targetTrans != null) {
                // A hidden target or a missing transform leaves the tracked point at its last
                // position.
                trackTargetPos = targetTrans.position;
            }
            Vector3 targetPos = trackTargetPos;
            // Linear blend from the leg start to the tracked point by the share of flight time
            // elapsed: 0.2 s into a 0.5 s leg puts it 40% of the way. A zero-length leg starts
            // with leftTime 0 and takes the arrival branch on its first update, so it never
            // reaches this division.
            curPos = Vector3.Lerp(conf.startPos, targetPos, (totalFlyTime - leftTime) / totalFlyTime);
            bulletObjTrans.position = curPos;
        }
    }

    /// <summary>
    /// Returns the effect object and marks the bullet inactive, so the manager recycles it on its
    /// next update.
    /// </summary>
    public override void OnDestroy() {
        LuaUtil.RecycleRes(bulletObj);
        isActive = false;
    }
}
