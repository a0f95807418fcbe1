/*
 * Static entry points that each take an integer instance id, resolve it through the
 * BGObjectInstanceIDManager singleton to a BGCUCompCache, and forward the call to one of that
 * cache's components: the animator, turret, movement, effect, UI display, buff display, ragdoll,
 * drone or data controller. Every lookup is repeated on each call, and a missing cache or a
 * missing component turns the call into a silent no-op. OnIsUnitVisible is the only method that
 * returns a value, and it returns false in those cases. A few methods take no id and call static
 * health bar classes instead. OnUnitSetSkillTarget, OnMinTurn and OnCreateHealthBar each chain
 * several components in a fixed order, and OnCreateHealthBar also derives bar values from game
 * data.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Holds no fields, so no state is shared between calls. Each method fetches the cache again, which
/// means a unit that was removed between two calls is simply skipped on the second one.
/// </summary>
public static class LuaUnitUtil
{

    /// <summary>
    /// Passes the animation event and event type to the animator controller and supplies null as
    /// the controller's third argument. An unknown id or a unit without an animator controller
    /// makes the call do nothing.
    /// </summary>
    public static void OnAnimatorStateStart(int id, int animEvent, int eventType)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CAnimatorController != null)
            {
                compCache.CAnimatorController.OnAnimatorStateStart(animEvent, eventType, null);
            }
        }
    }

    /// <summary>
    /// Stop counterpart of OnAnimatorStateStart, using the same lookup and null checks. The
    /// controller's stop method takes only the event and the type, so no third argument is sent.
    /// </summary>
    public static void OnAnimatorStateStop(int id, int animEvent, int eventType)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CAnimatorController != null)
            {
                compCache.CAnimatorController.OnAnimatorStateStop(animEvent, eventType);
            }
        }
    }
    /// <summary>
    /// Forwards the move speed scale to the animator controller. The value is not clamped here, so
    /// zero or negative scales reach the controller unchanged.
    /// </summary>
    public static void OnAnimatorRefreshPlaySpeed(int id, float moveSpeedScale)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CAnimatorController != null)
            {
                compCache.CAnimatorController.OnAnimatorRefreshPlaySpeed(moveSpeedScale);
            }
        }
    }

    /// <summary>
    /// Routes the turn to the turret controller. Units without a turret ignore the call, so the
    /// same call can be sent to every unit type without a check.
    /// </summary>
    public static void OnTurretTurn(int id, Vector3 targetPos)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            BGCUTurretController cTurretCtrl = compCache.CTurretCtrl;
            if (cTurretCtrl != null)
            {
                cTurretCtrl.OnTurretTurn(targetPos);
            }
        }
    }

    /// <summary>
    /// Hands the born event to the cache itself rather than to a single component, so the cache
    /// decides which of its components react to the target position.
    /// </summary>
    public static void OnBorn(int id, Vector3 targetPos)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            compCache.OnBorn(targetPos);
        }
    }

    /// <summary>
    /// Forwards all projectile data to the turret controller. The launch point is a string that is
    /// passed through as is and never resolved here, and the speed, gravity and delay are not
    /// validated.
    /// </summary>
    public static void OnProjectile(int id, GameObject projectileObj, GameObject explosionEfx, Vector3 targetPos, string launchPoint, float launchSpeed, float gravity, float delayTime)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            BGCUTurretController cTurretCtrl = compCache.CTurretCtrl;
            if (cTurretCtrl != null)
            {
                cTurretCtrl.OnProjectile(projectileObj, explosionEfx, targetPos, launchPoint, launchSpeed, gravity, delayTime);
            }
        }
    }
    /// <summary>
    /// Sets the per-team limits for the GGG health bars on the static class. It needs no unit id,
    /// so it can run before any unit has been created.
    /// </summary>
    public static void HealBarGGGPrepareInit(int maxBarNumPerTeam, int maxLittleBarNumPerTeam)
    {
        UIDisplayHealthBarBaseGGG.InitPrepare(maxBarNumPerTeam, maxLittleBarNumPerTeam);
    }

    /// <summary>
    /// Clears every GGG health bar through the static class, independent of any particular unit.
    /// </summary>
    public static void HealBarGGGDestoryAll()
    {
        UIDisplayHealthBarBaseGGG.DestoryAll();
    }

    /// <summary>
    /// Sends the current point values and the fight advantage flag to the UI display's health bar.
    /// The values are passed unchanged, with no clamping against the maximums.
    /// </summary>
    public static void OnHealthBarAttack(int id, float curPoint, float curHuDunPoint, bool isFightAdvantage)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnAttackHealthBar(curPoint, curHuDunPoint, isFightAdvantage);
            }
        }
    }

    /// <summary>
    /// Notifies the UI display; this goes through a different display method from OnIsOldSoldier
    /// below.
    /// </summary>
    public static void OnBecameOldSoldier(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnBecameOldSoldier();
            }
        }
    }

    /// <summary>
    /// Like OnBorn, this delegates dead handling to the cache as a whole instead of picking one
    /// component.
    /// </summary>
    public static void OnDead(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            compCache.OnDead();
        }
    }

    /// <summary>
    /// Sent to the movement controller (CMovmentCtrl) rather than to the turret controller, so it
    /// is separate from the turret rotation done by OnTurretTurn.
    /// </summary>
    public static void OnLookAt(int id, Vector3 targetPos)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            BGCUMovementController cMovmentCtrl = compCache.CMovmentCtrl;
            if (cMovmentCtrl != null)
            {
                cMovmentCtrl.OnLookAt(targetPos);
            }
        }
    }

    /// <summary>
    /// Writes bornDelayTimer directly on the movement component CMovment, which is a different
    /// member from CMovmentCtrl. The delay is stored exactly as given, and negative values are not
    /// rejected.
    /// </summary>
    public static void SetBornDelay(int id, float bornDelay)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            BGCUMovement cMovment = compCache.CMovment;
            if (cMovment != null)
            {
                cMovment.bornDelayTimer = bornDelay;
            }
        }
    }

    /// <summary>
    /// Turns planar shadows on through the shadow renderer. It does not touch the fake shadow, so
    /// the two shadow kinds are switched independently of each other.
    /// </summary>
    public static void OnPlanarShadowOn(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CShadowRenderer != null)
            {
                compCache.CShadowRenderer.EnablePlanarShadow();
            }
        }
    }

    /// <summary>
    /// Turns planar shadows off; the fake shadow state is left unchanged.
    /// </summary>
    public static void OnPlanarShadowOff(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CShadowRenderer != null)
            {
                compCache.CShadowRenderer.DisablePlanarShadow();
            }
        }
    }

    /// <summary>
    /// Turns fake shadows on through the same shadow renderer, without changing the planar shadow.
    /// </summary>
    public static void OnFakeShadowOn(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CShadowRenderer != null)
            {
                compCache.CShadowRenderer.EnableFakeShadow();
            }
        }
    }

    /// <summary>
    /// Turns fake shadows off, leaving the planar shadow as it is.
    /// </summary>
    public static void OnFakeShadowOff(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CShadowRenderer != null)
            {
                compCache.CShadowRenderer.DisableFakeShadow();
            }
        }
    }

    /// <summary>
    /// Forwards a body effect start with every argument. Callers that pass only the first six get
    /// the defaults: param1 0, empty strings for the second and third asset paths, and a null
    /// effect description.
    /// </summary>
    public static void OnBodyEffectStart(int id, int bodyEfxType, float duration, string assetPath, float endDelay, bool saveTex, float param1 = 0.0f, string assetPath2 = "", string assetPath3 = "", CSCUnitEffectCDesc effectDesc = null)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CEffectController != null)
            {
                compCache.CEffectController.OnBodyEffectStart(bodyEfxType, duration, assetPath, endDelay, saveTex, param1, assetPath2, assetPath3, effectDesc);
            }
        }
    }

    /// <summary>
    /// The stop call names the effect by both its type and its asset path, so both must match what
    /// was passed to OnBodyEffectStart.
    /// </summary>
    public static void OnBodyEffectStop(int id, int bodyEfxType, string assetPath)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CEffectController != null)
            {
                compCache.CEffectController.OnBodyEffectStop(bodyEfxType, assetPath);
            }
        }
    }

    /// <summary>
    /// Alpha is forwarded without clamping, so any range check is left to the effect controller.
    /// </summary>
    public static void OnChangeOpaque(int id, float alpha)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CEffectController != null)
            {
                compCache.CEffectController.OnChangeOpaque(alpha);
            }
        }
    }

    /// <summary>
    /// Switches flicker on or off through the effect controller.
    /// </summary>
    public static void OnChangeFlicker(int id, bool flicker)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CEffectController != null)
            {
                compCache.CEffectController.OnChangeFlicker(flicker);
            }
        }
    }

    /// <summary>
    /// Runs two steps in order. It first records the skill target in the data controller, and then,
    /// only when the unit has a description and a turret, aims the turret at the target's current
    /// logic position.
    /// </summary>
    public static void OnUnitSetSkillTarget(int id, int targetNetID)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CDataController != null)
            {
                compCache.CDataController.OnUnitSetSkillTarget(targetNetID);

                //炮塔转向技能目标
                CSCUnitCDesc cUnitCDesc = compCache.CDataController.unitCDesc;
                if (cUnitCDesc != null && compCache.CTurretCtrl != null)
                {
                    CSPoint2D targetPos = BattleLogicUtil.GetUnitCurPos(targetNetID);
                    // Skips positions whose squared distance from the origin is 0.01 or less. For
                    // example, (0.05, 0.05) gives 0.005 and (0.1, 0) gives exactly 0.01; both are
                    // skipped, while (0.2, 0) gives 0.04 and turns the turret.
                    if ((targetPos.x * targetPos.x + targetPos.y * targetPos.y) > 0.01f)
                    {
                        // The 2D logic point maps x to world x and y to world z. World y starts at
                        // 0 and is replaced by the sampled terrain height, so the turret aims at
                        // ground level at that spot.
                        Vector3 v3TargetPos = new Vector3((float)targetPos.x, 0, (float)targetPos.y);
                        v3TargetPos.y = LuaUtil.TerrainSampleHeight(v3TargetPos);
                        compCache.CTurretCtrl.OnTurretTurn(v3TargetPos);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fly height is forwarded to the data controller as given.
    /// </summary>
    public static void OnUnitSetFlyHeight(int id, float flyHeight)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CDataController != null)
            {
                compCache.CDataController.OnUnitSetFlyHeight(flyHeight);
            }
        }
    }

    /// <summary>
    /// Sends the slow-turn target and its duration to the data controller; no turret turn happens
    /// here, unlike OnUnitSetSkillTarget.
    /// </summary>
    public static void OnUnitSetSkillSlowTurnTarget(int id, int targetNetID, float duration)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CDataController != null)
            {
                compCache.CDataController.OnUnitSetSkillSlowTurnTarget(targetNetID, duration);
            }
        }
    }

    /// <summary>
    /// Runs in this order: the data controller receives the sight angle, attack distance and
    /// target; the turret turns if there is a unit description and a turret; then the movement
    /// controller's min turn runs. The movement step does not depend on the data controller being
    /// present.
    /// </summary>
    public static void OnMinTurn(int id, Vector3 targetPos, float maxSightAngle, float maxAttackDist)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CDataController != null)
            {
                compCache.CDataController.OnUnitProperty(maxSightAngle, maxAttackDist, targetPos);
                //炮塔转向
                CSCUnitCDesc cUnitCDesc = compCache.CDataController.unitCDesc;
                if (cUnitCDesc != null && compCache.CTurretCtrl != null)
                {
                    compCache.CTurretCtrl.OnTurretTurn(targetPos);
                }
            }

            if (compCache.CMovmentCtrl != null)
            {
                compCache.CMovmentCtrl.OnMinTurn(targetPos, maxSightAngle);
            }
        }

    }

    /// <summary>
    /// Pauses the animator through the controller; OnAnimatorResume and OnAnimatorCommonTrigger
    /// both resume it.
    /// </summary>
    public static void OnAnimatorPause(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CAnimatorController != null)
            {
                compCache.CAnimatorController.OnAnimatorPause();
            }
        }
    }

    /// <summary>
    /// Resumes a paused animator. It is also called first by OnAnimatorCommonTrigger.
    /// </summary>
    public static void OnAnimatorResume(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CAnimatorController != null)
            {
                compCache.CAnimatorController.OnAnimatorResume();
            }
        }
    }

    /// <summary>
    /// Mode is passed as a plain int together with its duration to the turret controller.
    /// </summary>
    public static void OnSiegeMode(int id, int mode, float duration)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CTurretCtrl != null)
            {
                compCache.CTurretCtrl.OnSiegeMode(mode, duration);
            }
        }
    }

    /// <summary>
    /// Enables the ragdoll; units without a ragdoll controller ignore it.
    /// </summary>
    public static void OnRagdollOn(int id)
    {

        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CRagdollCtrl != null)
            {
                compCache.CRagdollCtrl.OnRagdollOn();
            }
        }
    }

    /// <summary>
    /// Disables the ragdoll through the same controller used by OnRagdollOn and OnExplosion.
    /// </summary>
    public static void OnRagdollOff(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CRagdollCtrl != null)
            {
                compCache.CRagdollCtrl.OnRagdollOff();
            }
        }
    }

    /// <summary>
    /// Resumes the animator before firing the trigger. Because of this, sending a trigger to a
    /// paused unit also unpauses it.
    /// </summary>
    public static void OnAnimatorCommonTrigger(int id, string trigger)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CAnimatorController != null)
            {
                compCache.CAnimatorController.OnAnimatorResume();
                compCache.CAnimatorController.OnAnimatorCommonTrigger(trigger);
            }
        }
    }

    /// <summary>
    /// Forwards an eased turret turn with its duration and target.
    /// </summary>
    public static void OnTurretEaseTurn(int id, float duration, Vector3 target)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CTurretCtrl != null)
            {
                compCache.CTurretCtrl.OnTurretEaseTurn(duration, target);
            }
        }
    }

    /// <summary>
    /// The state id and operation code go to the turret controller unchanged; they are not
    /// interpreted here.
    /// </summary>
    public static void OnSimpleStateOp(int id, int stateID, int op)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            BGCUTurretController turret = compCache.CTurretCtrl;
            if (turret != null)
            {
                turret.OnSimpleStateOp(stateID, op);
            }
        }
    }

    /// <summary>
    /// Sends the invisibility state to both the invisibility renderer and the effect controller.
    /// Each is checked separately, so a unit that has only one of them still updates that one.
    /// </summary>
    public static void OnInvisibilityChange(int id, int stateID)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            BGCUInvisibilityEfxRenderer efxRenderer = compCache.CInvisibilityEfxRenderer;
            if (efxRenderer != null)
            {
                efxRenderer.OnInvisibilityChange(stateID);
            }
            if(compCache.CEffectController != null)
            {
                compCache.CEffectController.OnInvisibilityChange(stateID);
            }
        }
    }

    /// <summary>
    /// Selects the invisible material by index on the invisibility renderer; the index is not
    /// range-checked here.
    /// </summary>
    public static void OnChangeInvisibleMat(int id,int idx)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            BGCUInvisibilityEfxRenderer efxRenderer = compCache.CInvisibilityEfxRenderer;
            if (efxRenderer != null)
            {
                efxRenderer.SetCurInvisibleMat(idx);
            }
        }
    }

    /// <summary>
    /// Builds the unit's regular bar and its GGG bar. It needs both the data controller and the UI
    /// display, and it returns with no bar at all if the unit has no description.
    /// </summary>
    public static void OnCreateHealthBar(int id, bool isRedTeam, bool isMyTeam, float hpMax,
        float shieldMax, bool isMyUnit, float mpMax,bool isNeutralHero)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CDataController != null && compCache.CUIDisplay != null)
            {
                CSCUnitCDesc unitCDesc = compCache.CDataController.unitCDesc;
                if (unitCDesc == null)
                {
                    return;
                }
                // This attribute description may be null. It is used only to decide the enlarge
                // flag.
                CSCUnitAttrDesc attrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(unitCDesc.id);

                float scale = unitCDesc.bar_scale;
                float appearDelay = unitCDesc.blood_bar_apear_delay;
                int netID = compCache.CDataController.netID;
                // Bar height is the description height times its scale, for example 2 × 1.5 = 3.
                float height = unitCDesc.height * unitCDesc.scale;

                bool isGGGShowSmall = false;
                bool isGGGShowEnlarge = false;
                // The small GGG bar needs both fields to be positive. A summon whose
                // need_show_health_bar is 0 keeps the default.
                if(unitCDesc.is_summon_unit > 0 && unitCDesc.need_show_health_bar > 0)
                {
                    isGGGShowSmall = true;
                }
                // Enlarge is set only when the attribute description exists and ggg_max is exactly
                // 0. A missing description leaves the flag false.
                if (attrDesc != null && attrDesc.ggg_max == 0)
                {
                    isGGGShowEnlarge = true;
                }

                float hpBarPixelV = unitCDesc.hpbar_pixel_v;
                // In GGG battles hpbar_pixel_v is added to the height, so a height of 3 with 0.5
                // becomes 3.5. In other battles it is ignored.
                if(BattleLogicUtil.CurIsGGGBattle())
                {
                    height += hpBarPixelV;
                }

                float valTTL = 0.0f;
                UIDisplayHealthBarBase.eBarType barType = UIDisplayHealthBarBase.eBarType.eUnitHp;
                // The hp type picks both the bar type and the time to live. eEnRecord and any
                // unlisted value return before either bar is created, the GGG bar included.
                switch (unitCDesc.hp_type)
                {
                    case (int)BGLogicConst.eHPType.eTimeDelete://时间消失
                        double doubleTTL = BattleLogicUtil.GetUnitDouble(compCache.CDataController.netID, 
                            (int)BGLogicConst.eUnitCacheKey.left_life);
                        // left_life is scaled by 0.001, so 5000 becomes 5.0, and negative results
                        // are clamped to 0.
                        valTTL = (float)doubleTTL * 0.001f;
                        if (valTTL < 0)
                        {
                            valTTL = 0.0f;
                        }
                        // When the remaining life is zero, including after clamping, the summon
                        // description's life_time is used at the same scale: 8000 becomes 8.
                        // Without a summon description the value stays 0.
                        if (Mathf.Abs(valTTL) <= 0.000001f)
                        {
                            CSCSummonUnitSDesc sdesc = CSCGameDB.GetInstance().GetSummonUnitSDesc(compCache.CDataController.resID);
                            if (sdesc != null)
                            {
                                valTTL = (float)(sdesc.life_time * 0.001f);
                            }
                        }
                        // Time-limited units use the eHeroHp bar type.
                        barType = UIDisplayHealthBarBase.eBarType.eHeroHp;
                        break;
                    // A hidden bar is still created, using the eBuildingHp type with no time to
                    // live.
                    case (int)BGLogicConst.eHPType.eNoVisible://隐藏血条
                        valTTL = 0.0f;
                        barType = UIDisplayHealthBarBase.eBarType.eBuildingHp;
                        break;
                    case (int)BGLogicConst.eHPType.eCommon://常驻
                        valTTL = 0.0f;
                        barType = UIDisplayHealthBarBase.eBarType.eUnitHp;
                        break;
                    case (int)BGLogicConst.eHPType.eGold:
                        valTTL = 0.0f;
                        barType = UIDisplayHealthBarBase.eBarType.eNeutralBigHp;
                        break;
                    case (int)BGLogicConst.eHPType.eSilver:
                        valTTL = 0.0f;
                        barType = UIDisplayHealthBarBase.eBarType.eNeutralSmallHp;
                        break;
                    case (int)BGLogicConst.eHPType.eEnRecord:
                    default:
                        return;
                }

                // The regular bar is created before the GGG bar, and both receive the same netID
                // and the adjusted height.
                compCache.CUIDisplay.CreateHealthBar((int)barType, isRedTeam, isMyTeam, netID, height, scale,
               hpMax, shieldMax, valTTL, appearDelay, isMyUnit, mpMax, isNeutralHero);

                compCache.CUIDisplay.OnCreateHealthBarGGG(isRedTeam, isMyTeam, netID, height, isGGGShowSmall, isGGGShowEnlarge);
            }
        }

    }

    /// <summary>
    /// Passes the show type code to the UI display unchanged.
    /// </summary>
    public static void OnHealthBarChangeShowType(int id, int showType)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.NotifyShowHealthBar(showType);
            }
        }
    }

    /// <summary>
    /// The netid parameter is used as the lookup key in the same way as id in the other methods.
    /// </summary>
    public static void SetHpBarLayer(int netid, string iconpath, bool show)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(netid);
        if (compCache != null)
        {
            // As with the other health bar calls, CUIDisplay is checked before use here.
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.SetHpBarLayer(iconpath, show);
            }
        }
    }

    /// <summary>
    /// Registers a sprite at an index for flying font text on the UI display.
    /// </summary>
    public static void OnAddFlyFontInfo(int id, int index, Sprite sprite)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnAddFontSprite(index, sprite);
            }
        }
    }

    /// <summary>
    /// Registers a background sprite by name at an index for the health bar.
    /// </summary>
    public static void OnAddHealthBGSprite(int id, int index, string spriteName)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnAddHealthBGSprite(index, spriteName);
            }
        }
    }

    /// <summary>
    /// Registers the unit health bar sprite by name at an index.
    /// </summary>
    public static void OnAddUnitHealthBar(int id, int index, string spriteName)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnAddUnitHealthBar(index, spriteName);
            }
        }
    }

    /// <summary>
    /// The combined condition behaves like the nested checks elsewhere, because &amp;&amp; skips
    /// the second test when the cache is null.
    /// </summary>
    public static void OnAddUnitShieldBar(int id, int index, string spriteName)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null && compCache.CUIDisplay != null)
        {
            compCache.CUIDisplay.OnAddHealthShieldSprite(index, spriteName);
        }
    }

    /// <summary>
    /// Static preload that takes no unit id. Here the team flag is an int, while the creation
    /// methods take a bool.
    /// </summary>
    public static void PreloadHealthBar(int type, int count,int isRedTeam)
    {
        UIDisplayHealthBarBase.PreloadHealthBar(type, count,isRedTeam);
    }

    /// <summary>
    /// Asks the UI display to create flying font text with a count, a type and a net id.
    /// </summary>
    public static void OnCreateFlyFont(int id, int count, int fontType, int netID)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnCreateFlyFont(count, fontType, netID);
            }
        }
    }

    /// <summary>
    /// Creates the NPC info display with its maximum values and team flag.
    /// </summary>
    public static void OnCreateNpcInfo(int id, bool bShow, float height, int resId, int netId, float maxHp, 
        float maxHd,bool isRed,float maxMp)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnCreateNpcInfo(bShow, height, resId, netId, maxHp, maxHd, isRed,maxMp);
            }
        }
    }
    /// <summary>
    /// This overload is told apart from the next one by its parameter list; it sends current
    /// values, defenses, one buff id and one AI id.
    /// </summary>
    public static void OnUpdateNpcInfo(int id,  float curHp, float curHudun, float def,float sdDef,int buffId, int aiId,float curMP)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if(compCache != null)
        {
            if(compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnUpdateNpcInfo(curHp,curHudun,def,sdDef,buffId,aiId, curMP);
            }

        }
    }

    /// <summary>
    /// This overload sends a full stat set, and the buff array is passed through without being
    /// copied or checked here.
    /// </summary>
    public static void OnUpdateNpcInfo(int id, float curHp, float curMp, float atk, float atkMax, float atkSpd,
        float atkDis, float mEnhance, float def, float defPer, float mdef, float dodge, float hpRe, int[] buff)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnUpdateNpcInfo(curHp, curMp, atk, atkMax, atkSpd, atkDis, mEnhance, def,
                    defPer, mdef, dodge, hpRe, buff);
            }
        }
    }

    /// <summary>
    /// Calls OnIsOldSoldier on the display, a separate method from OnBecameOldSoldier.
    /// </summary>
    public static void OnIsOldSoldier(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnIsOldSoldier();
            }
        }
    }

    /// <summary>
    /// Drone attacks are routed to the drone controller with timing, effect and quality values.
    /// </summary>
    public static void OnAttackTarget(int id, int targetID, float hitDelay, float hitInterval, float offset,
        string hitEfx, int quality, float hitLifeTime)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CDroneCtrl != null && compCache.CDroneCtrl != null)
            {
                compCache.CDroneCtrl.OnAttackTarget(targetID, hitDelay, hitInterval, offset, hitEfx, quality, hitLifeTime);
            }
        }
    }

    /// <summary>
    /// Asks the drone controller to bring its drone count to the given number.
    /// </summary>
    public static void OnSpawnDroneToNumber(int id, int count)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CDroneCtrl != null && compCache.CDroneCtrl != null)
            {
                compCache.CDroneCtrl.OnSpawnDroneToNumber(count);
            }
        }
    }

    /// <summary>
    /// Same as OnAttackTarget but without a single target id, for multiple targets.
    /// </summary>
    public static void OnAttackMultiTarget(int id, float hitDelay, float hitInterval,
        string hitEfx, int quality, float hitLifeTime)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CDroneCtrl != null && compCache.CDroneCtrl != null)
            {
                compCache.CDroneCtrl.OnAttackMultiTarget(hitDelay, hitInterval, hitEfx, quality, hitLifeTime);
            }
        }
    }

    /// <summary>
    /// Attaches an effect to an anchor index. boolAttr is an int passed through unchanged.
    /// </summary>
    public static void OnAddEfxToAnchor(int id, int efxID, int anchorIndex, float duration, int boolAttr,bool isBuffEfx
        ,int targetInstID)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CEffectController != null)
            {
                compCache.CEffectController.OnAddEfxToAnchor(efxID, anchorIndex, duration, boolAttr, isBuffEfx, targetInstID);
            }
        }
    }

    /// <summary>
    /// Always passes false as the display's second argument, so callers of this method cannot set
    /// it.
    /// </summary>
    public static void OnAppearHealthBar(int id, bool appear)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnAppearHealthBar(appear,false);
            }
        }
    }

    /// <summary>
    /// Sent to the buff display rather than the UI display, with the instance index, caster,
    /// timings and skin id.
    /// </summary>
    public static void OnBuffAdd(int id, int buffID, int buffInstIdx, int quality, int caster,float exitTime,
        float addDelay,int buffSkinID)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (comp != null)
        {
            if(comp.CBuffDisplay != null)
            {
                comp.CBuffDisplay.OnBuffAdd(buffID,buffInstIdx, quality, caster,exitTime,addDelay,buffSkinID);
            }
        }
    }

    /// <summary>
    /// Removal is identified by buff id, instance index and quality.
    /// </summary>
    public static void OnBuffRemove(int id, int buffID, int buffInstIdx, int quality)
    {
        BGCUCompCache comp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (comp != null)
        {
            if(comp.CBuffDisplay != null)
            {
                comp.CBuffDisplay.OnBuffRemove(buffID,buffInstIdx,quality);
            }
        }
    }

    /// <summary>
    /// Passes the new team index to the UI display.
    /// </summary>
    public static void OnTeamIdxChange(int id, int teamIdx)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                compCache.CUIDisplay.OnTeamIdxChange(teamIdx);
            }
        }
    }

    /// <summary>
    /// Sets one animator layer's weight; neither the layer nor the weight is validated here.
    /// </summary>
    public static void OnSetAnimatorLayerWeight(int id, int layer, float weight)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CAnimatorController != null)
            {
                compCache.CAnimatorController.OnSetAnimatorLayerWeight(layer, weight);
            }
        }       
    }

    /// <summary>
    /// The explosion force, point, radius and upwards modifier go to the ragdoll controller, so
    /// units without a ragdoll ignore them.
    /// </summary>
    public static void OnExplosion(int id, float force, Vector3 explosionPoint, float radius,
        float upwardsModifier)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CRagdollCtrl != null)
            {
                compCache.CRagdollCtrl.OnExplosion(force, explosionPoint, radius, upwardsModifier);
            }
        }
    }

    /// <summary>
    /// Clears anchored effects on the effect controller and on the buff display before recycling.
    /// Each is checked on its own, so one missing does not skip the other.
    /// </summary>
    public static void OnClearAllAnchorEffectBeforeRecycle(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if(compCache !=null)
        {
            if(compCache.CEffectController != null)
            {
                compCache.CEffectController.OnClearAllAnchorEffectBeforeRecycle();
            }
            if(compCache.CBuffDisplay != null)
            {
                compCache.CBuffDisplay.OnClearAllAnchorEffectBeforeRecycle();
            }
        }
    }

    /// <summary>
    /// Returns the UI display's fog visibility. An unknown id or a missing display also returns
    /// false, so callers cannot tell those cases apart from a unit hidden by fog.
    /// </summary>
    public static bool OnIsUnitVisible(int id)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CUIDisplay != null)
            {
                return compCache.CUIDisplay.IsFogVisible();
            }
        }
        return false;
    }

    /// <summary>
    /// Int32 is the same type as int, so the cast changes nothing before the born mover is
    /// selected.
    /// </summary>
    public static void SetBGCUMover(int id, int movemode)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CMovment != null)
            {
                compCache.CMovment.SetActiveBornMover((Int32)movemode);
            }
        }
    }

    /// <summary>
    /// The three floats are combined into a Vector3 in x, y, z order for the fixed-time mover.
    /// </summary>
    public static void SetFixedTimeTargetMoverInfo(int id, float time, float targetPosX, float targetPosY, float targetPosZ)
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (compCache != null)
        {
            if (compCache.CMovment != null)
            {
                compCache.CMovment.SetFixedTimeTargetMoverInfo(time, new Vector3(targetPosX, targetPosY, targetPosZ));
            }
        }
    }

    /// <summary>
    /// The seven levels are forwarded to the data controller in the same order they are received.
    /// </summary>
    public static void RefreshUnitEffectLevel(int id,int attackEffectLevel,int hitEffectLevel,int buffEffectLevel
        , int unitEffectLevel,int bulletEffectLevel,int meshLevel,int fakeShadowLevel )
    {
        BGCUCompCache comcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (comcache != null)
        {
            if (comcache.CDataController != null)
            {
                comcache.CDataController.RefreshEffectLevel(attackEffectLevel, hitEffectLevel, buffEffectLevel, unitEffectLevel,
                    bulletEffectLevel, meshLevel, fakeShadowLevel);
            }
        }

    }
}
