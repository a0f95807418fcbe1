/*
 * Lua-facing static bridge that turns integer object IDs into Unity objects and drives their
 * transform, animation, effects and display components. Most methods resolve the ID through the
 * BGObjectInstanceIDManager singleton, either to the GameObject or to its BGCUCompCache. They
 * return quietly, or with -1, 0, false or zeros, when that lookup or the sub-component they need
 * is missing. The GObjInit methods attach and initialise the BGCUCompCache, and cache-based calls
 * do nothing for an ID whose cache lookup returns null. Where a Transform and a BGCUMovement both
 * exist, the setters write both so the two stay in step. A few helpers take a GameObject or
 * Transform directly instead of an ID, and one static flag records whether selecting all units has
 * been switched on.
 */
using UnityEngine;
using System;

#region Register CSCDATA To Lua
public static class LuaObjectUtil
{
	#region 对象相关(引擎直接供给Lua)
	
	#region Init as Object
	
	/// <summary>
	/// 将逻辑对象和加载好的资源绑定，进行初始化
	/// </summary>
	public static void GObjInitAsUnit(int id, int resID ,int netID, int skinResID)
	{
        // Binds a loaded object to a battle unit. A fresh cache takes the fast InitAsBattleUnit
        // path. An existing cache is re-initialised with InitAsBattleUnitSlow only when it lacks a
        // data controller, is not a BattleUnit, or holds a different resID; otherwise it is reused
        // as is. Example: a BattleUnit cache built for resID 1001 and called with 1002 goes
        // through the slow path, but called again with 1001 it is kept.
        GameObject obj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (null == obj)
		    return;

        // The net ID mapping is recorded before any component work, so it is already in place if
        // initialisation below throws.
        BGObjectInstanceIDManager.GetInstance().AddNetIDObjIDMap(obj, netID);

        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        // Only an already-built controller gets the skin here, and any non-zero netID, negative
        // included, triggers this; the init paths below receive skinResID as an argument instead.
        if (cmp != null && cmp.CDataController != null && netID != 0)
            cmp.CDataController.skinResID = skinResID;

        if (cmp == null)
        {
            // The new cache is registered with the manager right away, so later GetCompCacheBy
            // calls for this ID find it.
            cmp = obj.AddComponent<BGCUCompCache>();
            BGObjectInstanceIDManager.GetInstance().AddCompCache(obj, cmp);
            cmp.InitAsBattleUnit(resID, skinResID);
        }

        else if (cmp.CDataController == null)
        {
            cmp.InitAsBattleUnitSlow(resID, skinResID);
        }

        else if(null != cmp && cmp.type != U1UnitCompType.BattleUnit)
        {
            cmp.InitAsBattleUnitSlow(resID, skinResID);
        }
        else if(null != cmp && null != cmp.CDataController && cmp.CDataController.resID != resID)
        {
            cmp.InitAsBattleUnitSlow(resID, skinResID);
        }

        if (cmp != null)
        {
            cmp.Active();
            // Fixed properties are pushed only for positive net IDs. They combine the client
            // descriptor held by the controller with the server descriptor looked up in CSCGameDB
            // by the controller's resID.
            if(netID > 0)
            {
                try
                {
                    CSCUnitCDesc uCDesc = cmp.CDataController.unitCDesc;
                    CSCUnitSDesc uSDesc = CSCGameDB.GetInstance().GetUnitSDesc(cmp.CDataController.resID);
                    cmp.CDataController.OnUnitFixedProperty(netID, uCDesc.fly_height, (float)uSDesc.block_radius, uCDesc.visual_radius,
                        uCDesc.move_turn_speed, uCDesc.turn_type);
                }
                catch (Exception e)
                {
                    // Any exception in this block, including one from a missing controller or
                    // descriptor, is replaced by a new exception whose message is the object name
                    // directly followed by its instance ID.
                    System.Exception ex = new System.Exception(cmp.gameObject.name + "" + cmp.gameObject.GetInstanceID());
                    throw ex;
                }
            }
        }
	}


	/// <summary>
	/// Inits as bullet.
	/// </summary>
	public static void GObjInitAsBullet(int id)
	{
		// The object and the cache are looked up separately. A new cache is created only when the
		// object exists and has none, and that fast path returns at once.
		GameObject u3dObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (u3dObj != null && cmp == null)
		{
			cmp = u3dObj.AddComponent<BGCUCompCache>();
            BGObjectInstanceIDManager.GetInstance().AddCompCache(u3dObj, cmp);
			cmp.InitAsBullet();
			return;
		}

		// An existing cache of another type is switched over with the slow init; one already typed
		// Bullet is left untouched.
		if (null != cmp && cmp.type != U1UnitCompType.Bullet)
			cmp.InitAsBulletSlow();
	}
    public static void GObjInitAsEfx(int id)
    {
        GameObject u3dObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (u3dObj == null)
            return;

        // Effects only get a U1SceneObj component, added once; no BGCUCompCache is created here.
        if (u3dObj.GetComponent<U1SceneObj>() == null)
        {
            u3dObj.AddComponent<U1SceneObj>();
        }
    }
	#endregion


	#region Position

	// Position
	public static void GObjGetPosition(int id, out float x, out float y, out float z)
	{
		GameObject u3dObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
		// Returns the world-space position. A missing object yields (0, 0, 0), which callers
		// cannot tell apart from an object at the origin.
		if (null != u3dObj)
		{
			Vector3 postion = u3dObj.transform.position;
			x = postion.x;
			y = postion.y;
			z = postion.z;
		}
		else
		{
			x = 0;
			y = 0;
			z = 0;
		}
	}


	/// <summary>
	/// Sets the position.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="x">The x coordinate.</param>
	/// <param name="y">The y coordinate.</param>
	/// <param name="z">The z coordinate.</param>
	public static void GObjSetPosition(int id, float x, float y, float z)
	{
		GameObject u3dObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
		if (null == u3dObj)
			return;

		// The movement component is given the same point after the transform is written, keeping
		// its own position in step with the transform.
		LuaUtil.GObjSetPosition(u3dObj, x, y, z);

		BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
		if (null != cmp && null != cmp.CMovment)
			cmp.CMovment.SetPosition(new Vector3(x, y, z));
	}


	// 设置 XZ 方向坐标，并知道高度
	public static void GObjSetPositionAddTerrainHeight(int id, float x, float flyHeight, float z)
	{
		GameObject u3dObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
		if (null == u3dObj)
			return;

        // Height is sampled at the XZ point and the fly height is added; for example, terrain at
        // 2.5 and flyHeight 1 give y 3.5.
        float y = LuaUtil.TerrainSampleHeight(new Vector3(x, 0, z)) + flyHeight;

		LuaUtil.GObjSetPosition(u3dObj, x, y, z);

		BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null != cmp && null != cmp.CMovment)
            cmp.CMovment.SetPosition(new Vector3(x, y, z));
	}


    public static void GObjOffsetGlobalPosition(int id, float x, float y, float z)
    {
        GameObject u3dObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (null == u3dObj)
            return;

        // The offset is applied in world space and, unlike the setters above, the movement
        // component is not told about it.
        u3dObj.transform.position = u3dObj.transform.position + new Vector3(x, y, z);
    }
    #endregion


    #region Rotation

    public static Quaternion GObjGetRotation(int id)
    {
        GameObject u3dObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (null == u3dObj)
            return Quaternion.identity;

        // Local rotation, not world rotation, is returned, matching what the rotation setters
        // write; a missing object gives identity.
        return u3dObj.transform.localRotation;
    }
    public static void GObjGetEulerAngles(int id, out float x, out float y, out float z)
    {
        GameObject u3dObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (null == u3dObj)
        {
            x = y = z = 0f;
            return;
        }

        // Values come from localEulerAngles, so Unity reports them in the 0 to 360 range rather
        // than exactly as they were set.
        Vector3 vec3 =  u3dObj.transform.localEulerAngles;
        x = vec3.x;
        y = vec3.y;
        z = vec3.z;
    }


	/// <summary>
	/// Sets the rotation quat.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="rot">Rot.</param>
	public static void GObjSetRotation(int id, Quaternion rot)
	{
        // The rotation setters resolve the cache rather than the GameObject, so an object without
        // a BGCUCompCache is not rotated. They write the cached Transform's local rotation first
        // and then mirror it into the movement component.
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return;

        cache.CTransform.localRotation = rot;

        BGCUMovement mov = cache.CMovment;
        if (mov != null)
        {
            mov.SetRotation(rot);
        }

	}

	public static void GObjSetRotationRaw(int id, float x, float y, float z, float w)
	{
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;
        // The four components go straight into the Quaternion constructor, which does not
        // normalise them.
        Quaternion newRot = new Quaternion(x, y, z, w);
		cmp.CTransform.localRotation = newRot;
        BGCUMovement mov = cmp.CMovment;
        if (mov != null)
        {
            mov.SetRotation(newRot);
        }
	}


	public static void GObjSetEulerAngles(int id, float x, float y, float z)
	{
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;
        // Angles are in degrees; (0, 90, 0) gives a quarter turn about the Y axis.
        Quaternion newRot = Quaternion.Euler(new Vector3(x, y, z));
		cmp.CTransform.localRotation = newRot;

        BGCUMovement mov = cmp.CMovment;
        if (mov != null)
        {
            mov.SetRotation(newRot);
        }
	}

	#endregion


	#region Scale

	public static void GObjSetScale(int id, float x, float y, float z)
	{
		GameObject u3dObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
		if (null == u3dObj)
			return;

		// Scale is written straight to localScale without going through BGCUScaleCtrl.
		u3dObj.transform.localScale = new Vector3(x, y, z);
	}


	#endregion


	#region Parent
    public static void GObjSetParent(int id, GameObject parentObj)
	{
		GameObject u3dObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
		if (null == u3dObj)
			return;

        // Transform.SetParent keeps the world position by default, and a null parent moves the
        // object to the scene root.
        if (parentObj != null)
            u3dObj.transform.SetParent(parentObj.transform);
        else
            u3dObj.transform.SetParent(null);
	}
	#endregion

    public static void PrefabReset(int id)
    {
        GameObject go = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (null == go)
            return;

        LuaUtil.PrefabReset(go);
    }


	#region Efx

    public static int GObjEfxPlay(int id, string efxPath, int anchorIdx, int quality, double offsetX, double offsetY, double offsetZ, double duration, int packedAnchorParam,
        int targetInstID = -1, bool isHitEfx = false)
	{
        // Returns the new effect's instance ID. It returns -1 when the unit has no cache, is
        // hidden by its fog-of-war renderers, has no effect controller, or the effect fails to
        // load.
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return -1;

        BGCUFOWRenderers renderers = cache.CFOWRenderers;
        // A null renderers component counts as visible; only an explicit isVisible of false skips
        // the effect.
        if(renderers != null && renderers.isVisible == false)
        {
            return -1;
        }

        float durationF = (float)duration;

        BGCUDataController dataCtrl = cache.CDataController;
        if(dataCtrl != null)
        {
            CSCUnitCDesc unitCDesc = dataCtrl.unitCDesc;
            // When a hit effect lands on a unit that has simple state 23 and whose descriptor
            // names a hit_efx, the caller's path, duration, anchor, flags and offsets are all
            // replaced by the descriptor's values.
            bool isDead = BattleLogicUtil.UnitHasSimpleState(dataCtrl.netID, 23);
            if (isHitEfx && isDead && unitCDesc.hit_efx != string.Empty)
            {
                efxPath = unitCDesc.hit_efx;
                // The duration never goes below one second; for example, hit_efx_duration 0.4
                // becomes 1, while 2.5 stays 2.5.
                durationF = Mathf.Max(unitCDesc.hit_efx_duration, 1f);
                int idx = 0;
                string te_anchor = unitCDesc.hit_efx_anchor;
                if (string.IsNullOrEmpty(te_anchor))
                    te_anchor = "root";
                
                DeathDisplayUtil.unitAnchors.TryGetValue(te_anchor, out idx);
                anchorIdx = idx;
                // These flags match the ones SetEffectStart packs for the same case, except the
                // third, which is turned off there so flying effects do not scale.
                packedAnchorParam = DeathDisplayUtil.PackEfxAnchorAttr(
                    true, 
                    true, 
                    true, 
                    true, 
                    false
                );

                // The offsets are cleared, so the substituted effect sits on its anchor.
                offsetX = offsetY = offsetZ = 0;
            }
        }

        // The effect controller is checked only after the substitution, so a unit without one
        // returns -1 before anything is loaded.
        if (cache.CEffectController == null)
            return -1;


        int loaderID = 0;

        // The effect controller receives the loader ID, not the GameObject, when it attaches the
        // effect to the anchor.
        GameObject efxObj = LuaUtil.AsyncLoaderCreateEffectByQuality(quality, efxPath, durationF, out loaderID);

        if (efxObj == null)
            return -1;

        cache.CEffectController.OnAddEfxToAnchor(loaderID, anchorIdx, durationF, packedAnchorParam, false, targetInstID);

        // The offset is added to the effect's world position after the attach call.
        LuaUtil.GObjOffsetGlobalPosition(efxObj, (float)offsetX, (float)offsetY, (float)offsetZ);


	    return efxObj.GetInstanceID();
	}

    
    public static void GobjEfxSetSnipeBulletController(int id,int targetID, double startX , double startY , double startZ, double speed)
    {
        GameObject efxObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        // Both the effect and its target must resolve to objects, or nothing is set.
        GameObject target = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetID);
        if (null == efxObj || null == target)
            return;

        // Only objects that already carry a SnipeBulletController are configured. Target, start,
        // speed and attack are set before the aim offset, so if the target has no cache the bullet
        // still fires with its existing offset.
        SnipeBulletController snipe = efxObj.GetComponent<SnipeBulletController>();
        if (null == snipe)
            return;

        snipe.targetTans = target.transform;
        snipe.startPos = new Vector3((float)startX, (float)startY, (float)startZ);
        snipe.speed = (float)speed;
        snipe.attack = true;

        // 设置目标瞄准点
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(target);
        if (null == cache)
            return;

        BGCUDataController dataCtrl = cache.CDataController;
        if (null != dataCtrl)
        {
            CSCUnitCDesc unitCDesc = dataCtrl.unitCDesc;
            // Aims at 30 percent of the target's scaled height; for example, height 2 and scale
            // 1.5 give an offset of 0.9.
            snipe.targetOffset.y = unitCDesc.height * unitCDesc.scale * 0.3f;
        }
    }

    public static void GObjEfxPosFixSetTarget(int efxID, int targetID)
    {
        GameObject efxObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(efxID);
        GameObject target = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetID);
        if (null == efxObj || null == target)
            return;

        // An effect without EfxPosFix is skipped without error.
        EfxPosFix epf = efxObj.GetComponent<EfxPosFix>();
        if (null != epf)
            epf.SetTarget(target.transform);
    }

    public static void GObjSetSimpleLineCtrl(int id, int targetID, double disappearDelay, double x1, double y1, double z1, double x2, double y2, double z2)
    {
        GameObject lineEfxObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        GameObject target = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetID);
        if (null == lineEfxObj || null == target)
            return;

        SimpleLineCtrl slc = lineEfxObj.GetComponent<SimpleLineCtrl>();
        if (null == slc)
            return;

        slc.targetTans = target.transform;
        slc.disappearDelay = (float)disappearDelay;
        slc.selfOffset = new Vector3((float)x1, (float)y1, (float)z1);
        slc.targetOffset = new Vector3((float)x2, (float)y2, (float)z2);
        // The line is enabled by setting isEnable directly, and its timer is seeded with
        // disappearDelay; GObjSetSimpleLineCtrlEnable goes through SetEnable instead.
        slc.isEnable = true;
        slc.timer = (float)disappearDelay;
    }

    public static void GObjSetSimpleLineCtrlEnable(int id, bool enable)
    {
        GameObject lineEfxObj = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(id);
        if (null == lineEfxObj)
            return;

        SimpleLineCtrl slc = lineEfxObj.GetComponent<SimpleLineCtrl>();
        if (null == slc)
            return;

        slc.SetEnable(enable);
    }
	#endregion


    #region Animation
    public static void AnimationPlay(int id, string anim, float fadeInTime, float fadeOutTime, float speed)
	{
        // The legacy Animation calls below all reach the Animation component through the cache, so
        // an object without a BGCUCompCache cannot be animated this way.
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        Animation anime = cmp.CAnimation;
        // The legacy Animation indexer yields null for an unknown clip name, so missing clips are
        // skipped rather than played.
        if (null == anime || null == anime[anim])
            return;

        // Speed is set before playback starts. A positive fadeInTime blends in with CrossFade,
        // while zero or a negative value switches at once with Play.
        anime[anim].speed = speed;
        if(fadeInTime > 0)
        {
            anime.CrossFade(anim, fadeInTime);
        }
        else
        {
            anime.Play(anim);
        }
	}

	public static void AnimationStop(int id, string anim)
	{
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        Animation anime = cmp.CAnimation;
        if (null == anime)
            return;

        // Only the named clip is stopped; other playing states keep running.
        anime.Stop(anim);
	}

	public static void AnimationPause(int id)
	{
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        Animation anime = cmp.CAnimation;
        if (null == anime)
            return;

        // Pausing disables the whole Animation component, freezing every state at its current time
        // until AnimationResume enables it again.
        anime.enabled = false;
	}

	public static void AnimationResume(int id)
	{
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        Animation anime = cmp.CAnimation;
        if (null == anime)
            return;

        anime.enabled = true;
	}

	public static float AnimationGetLength(int id, string anim)
	{
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return 0;

        Animation anime = cache.CAnimation;
        if (null == anime || null == anime[anim])
            return 0;

        // This is the clip length in seconds at normal speed; 0 means there is no cache, no
        // Animation component or no such clip.
        return anime[anim].length;
	}

	public static bool AnimationIsLoop(int id, string anim)
	{
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return false;

        Animation anime = cmp.CAnimation;
        if (null == anime || null == anime[anim])
            return false;

        // Only WrapMode.Loop counts as looping; PingPong or ClampForever report false.
        return anime[anim].wrapMode == WrapMode.Loop;
	}

	public static void AnimationSetLoop(int id, string anim, bool isLoop)
	{
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        Animation anime = cmp.CAnimation;
        if (null == anime || null == anime[anim])
            return;

        // Turning looping off always sets Once, not the mode the clip had before.
        if (isLoop)
            anime[anim].wrapMode = WrapMode.Loop;
        else
            anime[anim].wrapMode = WrapMode.Once;
	}
	
    public static bool AnimationHasAnim(int id, string anim)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return false;

        Animation anime = cmp.CAnimation;
        if (null == anime || null == anime[anim])
            return false;
        return true;
    }

	public static void AnimPrioCtrlPlayAnim(int id, string animName, int priority, double animSpeed)
	{
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp || cmp.CAnimPriorCtrl == null)
            return;

        // As in AnimPrioCtrlStopAnim, a cache without a priority controller is ignored.
        cmp.CAnimPriorCtrl.PlayAnim(animName, priority, (float)animSpeed);
	}

	public static void AnimPrioCtrlStopAnim(int id, string animName)
	{
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp || cmp.CAnimPriorCtrl == null)
            return;

        cmp.CAnimPriorCtrl.StopAnim(animName);
	}

    public static void AnimPrioCtrlUpdateAnim(int id, string animName, double animSpeed)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp || cmp.CAnimPriorCtrl == null)
            return;

        cmp.CAnimPriorCtrl.UpdateAnim(animName, (float)animSpeed);
    }

    public static void AnimStateCtrlTrigger(int id, int animStateEvent, float time)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;


        // The custom state controller is preferred. The Animator fallback receives no time and a
        // null animation name.
        if (cmp.CAnimStateCtrl != null)
            cmp.CAnimStateCtrl.TriggerState(animStateEvent, time);
        else if(cmp.CAnimatorController != null)
            cmp.CAnimatorController.OnLuaTriggerState(animStateEvent, null);
    }

    public static void AnimStateCtrlBind(int id, int stateID, string animName, int priority)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;


        // The Animator fallback ignores priority and binds only the state ID and the name.
        if (cmp.CAnimStateCtrl != null)
            cmp.CAnimStateCtrl.BindStateAnim(stateID, animName, priority);
        else if (cmp.CAnimatorController != null)
            cmp.CAnimatorController.OnLuaBindAnim(stateID, animName);
    }

    public static void AnimStateCommTrigger(int id, string trigger)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        if (cmp.CAnimatorController != null)
        {
            // The Animator is resumed before the trigger, so a paused Animator still reacts to it.
            cmp.CAnimatorController.OnAnimatorResume();
            cmp.CAnimatorController.OnAnimatorCommonTrigger(trigger);
        }
    }
    
    public static void AnimStateSetParamInt(int id, string name, int param)
    {
        // The three SetParam methods act only on the Animator controller, each calling the
        // OnAnimatorSetParam overload for its value type.
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        if (cmp.CAnimatorController != null)
        {
            cmp.CAnimatorController.OnAnimatorSetParam(name, param);
        }
    }
    
    public static void AnimStateSetParamFloat(int id, string name, float param)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        if (cmp.CAnimatorController != null)
        {
            cmp.CAnimatorController.OnAnimatorSetParam(name, param);
        }
    }
    
    public static void AnimStateSetParamBool(int id, string name, bool param)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        if (cmp.CAnimatorController != null)
        {
            cmp.CAnimatorController.OnAnimatorSetParam(name, param);
        }
    }

    public static void AnimStateCtrlOnSimpleState(int id, int stateID, int op)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        if (cmp.CAnimStateCtrl != null)
            cmp.CAnimStateCtrl.OnSimpleState(stateID, op);
        else if (cmp.CAnimatorController != null)
            cmp.CAnimatorController.OnLuaSimpleState(stateID, op);
    }

    public static void AnimStateCtrlTriggerASTAttack(int id, string attackAnim)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        // With the state controller, four calls run in this order: trigger state 10, bind the
        // attack clip to state 6 at priority 0, trigger state 5, then bind run02 to state 3 at
        // priority -2. The Animator fallback only triggers state 5 with the attack clip.
        if (cmp.CAnimStateCtrl != null)
        {
            cmp.CAnimStateCtrl.TriggerState(10, 0);
            cmp.CAnimStateCtrl.BindStateAnim(6, attackAnim, 0);
            
            cmp.CAnimStateCtrl.TriggerState(5, 0);
            cmp.CAnimStateCtrl.BindStateAnim(3, "run02", -2);
        }
        else if (cmp.CAnimatorController != null)
        {
            cmp.CAnimatorController.OnLuaTriggerState(5, attackAnim);
        }
    }

	/* 设置状态播放速度 时间单位 */
	public static bool SetAnimationSpeed(int id,string anim,float speed)
	{
        // Returns true only when the clip exists and its speed was set.
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return false;

        Animation anime = cmp.CAnimation;
        if (null == anime || null == anime[anim])
            return false;

		anime [anim].speed = speed;
		return true;
	}

    public static void RandomOffsetPlayAnimation(int id, string anim)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        Animation anime = cmp.CAnimation;
        if (null == anime || null == anime[anim])
            return;

        // Poses the object at a random point of the clip without leaving it playing. The state is
        // enabled, moved to a random time between 0 and its length, sampled once, then disabled
        // again. For a 2 second clip the pose may come from, say, 1.3 seconds.
        float duration = UnityEngine.Random.Range(0f, anime[anim].length);
        anime[anim].enabled = true;
        anime[anim].time = duration;
        anime.Sample();
        anime[anim].enabled = false;
    }
	#endregion


    #region Color
    public static void SetColorForGameObject(int id, Color c, int colorID)
	{
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return;


        BGCUDataController dataCtrl = cache.CDataController;
        if (dataCtrl != null)
        {
            // The colour goes to the data controller's _Color shader property, tagged with the
            // string SetColorForGameObject.
            dataCtrl.ChangeColor("SetColorForGameObject", ShaderConst._Color, c);
        }
    }
    #endregion


    #region Move
    public static void InvisiblityRendererInit(int id)
    {
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return;

        cache.InvisiblityRendererInit();
    }

    public static void SetRotate2DSmooth(int id, float rotate2D)
    {
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cache)
            return;

        BGCUMovement cmp = cache.CMovment;
        if (null != cmp)
        {
            cmp.SetRotate2DSooth(rotate2D);
        }
    }
    #endregion


    public static void SetHeroSkillCastable(int id, int canCast)
    {
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return;

        BGCUHeroDisplay cmp = cache.CHeroDisplay;
        if (null != cmp)
            cmp.canCastHeroSkill = (canCast > 0);
    }


    #region Effect Controller
    public static void SetEffectStart(int id, string efxPath, int anchor,
       Vector3 targetPos, int boolAttr, string explosionEfx, float shootSpeed, float lifeTime, int quality, int targetID)
    {
        // The caster must have a cache. The target is optional, and only a target with a data
        // controller can change the effect.
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cache)
            return;

        BGCUCompCache targetCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetID);
        if (targetCache != null && targetCache.CDataController != null)
        {
            BGCUDataController dataCtrl = targetCache.CDataController;
            // A target without a data controller keeps the effect settings given by the caller.
            CSCUnitCDesc unitCDesc = dataCtrl.unitCDesc;

            // 用于给死去的带尸体单位播放击中特效
            bool isDead = BattleLogicUtil.UnitHasSimpleState(dataCtrl.netID, 23);

            // Unlike GObjEfxPlay, no hit flag is needed here. A target in simple state 23 with a
            // hit_efx swaps the explosion effect, anchor and flags, while efxPath, lifeTime and
            // shootSpeed stay as passed.
            if (isDead && unitCDesc.hit_efx != string.Empty)
            {
                explosionEfx = unitCDesc.hit_efx;
                int idx = 0;
                string te_anchor = unitCDesc.hit_efx_anchor;
                if (string.IsNullOrEmpty(te_anchor))
                    te_anchor = "root";

                DeathDisplayUtil.unitAnchors.TryGetValue(te_anchor, out idx);
                anchor = idx;
                boolAttr = DeathDisplayUtil.PackEfxAnchorAttr(
                    true,
                    true,
                    false,//bullet should not add scale, so flyed efx will not shrink
                    true,
                    false
                );
            }
        }

        // Nothing starts when the caster has no effect controller, even after the target checks
        // above.
        if (cache.CEffectController != null)
            cache.CEffectController.OnEffectStart(efxPath, anchor, lifeTime, boolAttr, targetPos, shootSpeed, explosionEfx, quality);
    }


    public static void SetUnitStandbyEffect(int id, string efxPath, string anchorName, int quality)
    {
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return;

        if (cache.CEffectController != null)
            cache.CEffectController.OnStandbyEffect(efxPath, anchorName, quality);
    }
    #endregion

    #region Simple Skill
    public static void ReleaseSimpSkillMgr()
    {
        U1G.s_simpSkillMgr.Realease();
    }

    public static void StartSimpSkill(int casterObjID, int skillID, int targetObjID, int skillInstID, int skillSkinID, float targetPosX, float targetPosY)
    {
        // The manager takes the target ID before the skill ID, so the arguments are reordered
        // here, and the target position is packed into a CSPoint2D from X and Y.
        U1G.s_simpSkillMgr.StartSimpSkill(casterObjID, targetObjID, skillID, skillInstID, skillSkinID, new CSPoint2D(targetPosX, targetPosY));
    }

    public static void BreakSimpSkill(int casterID, int skillInstID)
    {
        U1G.s_simpSkillMgr.OnBreak(casterID, skillInstID);
    }
    #endregion

    #region Speical Color Ctrl
    public static void ClearEfx(int id)
    {
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return;

        if (cache.CEffectController != null)
            cache.CEffectController.OnClearEfx();
    }
    #endregion
	#region Death Display

    public static void StartDeathDisplay(int id, int dmgReason, int deadEffectID, int unitEffectQualityLevel, int physicsQualityLevel, int displayPriority, float moveDuration, int killerU3dObjID, int killerNetID)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null == cmp)
            return;

        BGCUDeathDisplay deathDisplay = cmp.CDeathDisplay;
        if (null != deathDisplay)
        {
            // Death data is forwarded unchanged; a unit whose cache has no BGCUDeathDisplay plays
            // no death display.
            deathDisplay.OnDead(dmgReason, deadEffectID, unitEffectQualityLevel, physicsQualityLevel, displayPriority, moveDuration, killerU3dObjID, killerNetID);
        }
    }
	#endregion


	#region Transparent
	#endregion


    #region Fog Of War
    public static void SetAsFowRederer(int id)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        // Both fog-of-war setters act on the cache itself and are skipped when there is none.
        if (null != cmp)
            cmp.SetAsFowRederer();
    }

    public static void SetAsFowRevealer(int id,double minRange, double maxRange)
    {
        BGCUCompCache cmp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (null != cmp)
            cmp.SetAsFowRevealer(minRange, maxRange);
    }
    #endregion

    #region Const Scale Control
    public static void SetScaleInfo(int id, int scaleId, float scalePercent, float scaleTime)
    {
        // This and the scale and colour setters below forward to their controllers and do nothing
        // when the cache or the controller is missing.
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return;

        BGCUScaleCtrl cmp = cache.CScaleCtrl;
        if (null != cmp)
        {
            cmp.SetScaleInfo(scaleId, scalePercent, scaleTime);
        }
    }

    public static void SetScaleOfID(int id, int scaleId, float scale)
    {
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return;

        BGCUScaleCtrl cmp = cache.CScaleCtrl;
        if (null != cmp)
        {
            cmp.SetScaleOfID(scaleId, scale);
        }
    }

    #endregion


    public static void SetColorOfID(int id , int colorId , Color c , float resetTime)
    {
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (cache == null)
            return;

        BGCUColorCtrl cmp = cache.CColorCtrl;
        if (null != cmp)
        {
            cmp.SetColorOfID(colorId, c, resetTime);
        }
    }
	
	public static void SetUnitVisible(int id, bool visible)
	{
		BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
		// This toggles renderers through the effect controller; the GameObject itself is not
		// deactivated here.
		if (cache != null && cache.CEffectController != null)
            cache.CEffectController.SetRendererActive(visible);
	}
	
	public static void SimpleSetAnimatorTrigger(GameObject u3dObj, string triggerName)
	{
		// Unlike most methods here, this helper and the next few take the GameObject or Transform
		// itself instead of an ID.
		if (u3dObj == null)
			return;

		Animator animator = u3dObj.GetComponent<Animator>();
		if (animator != null)
		{
	    	animator.SetTrigger(triggerName);
		}

	}
	
	public static void SetObjTransparent(GameObject u3dObj, float value)
	{
		if(u3dObj == null)
		return;
		
		ObjectTransparentCtrl com = u3dObj.GetComponent<ObjectTransparentCtrl>();
		if(com != null)
		{
	    com.SetTransparent(value);
		}
	
	}

	/// <summary>
	/// Resets the transform to parent-local identity. There is no null check, so the Transform must
	/// exist.
	/// </summary>
	public static void TransformReset(Transform t)
	{
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
	}

	public static bool IsMouseClickAtColliderObj(GameObject u3dObj)
	{
		if( u3dObj == null)
			return false;
		
		// Only a BoxCollider on the object itself is tested. The ray runs from Camera.main through
		// the current mouse position for up to 1000 units. Collider.Raycast ignores every other
		// collider, so objects in front do not block the hit. No mouse button state is read.
		BoxCollider col = u3dObj.GetComponent<BoxCollider>();
		if(col != null)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(col.Raycast(ray , out hit , 1000))
			{
				return true;
			}
		}
		
		return false;
	}

    public static void SetBeHitRimEffectOfID(int objID, int efxID, int priority, float durduration)
    {
        BGCUCompCache cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(objID);
        if (cache == null)
            return;

        BGCUSpeColorCtrl cmp = cache.CSpeColorCtrl;
        if (null != cmp)
        {
            cmp.SetBeHitRimEffectOfID(efxID, priority, durduration);
        }
    }

    public static bool GetEnableAllUnitSelect()
    {
        // Once EnableAllUnitSelect sets the flag, nothing in this class sets it back to false.
        return sEnableAllUnitSelect;
    }
    public static void EnableAllUnitSelect()
    {
        sEnableAllUnitSelect = true;
    }
    /// <summary>
    /// Static and shared by all callers, it starts false.
    /// </summary>
    private static bool sEnableAllUnitSelect = false;

    private static CSCDll.f_v_i1f3 ue = null;
    private static CSCDll.f_v_i1f4 uf = null;
    public static void RegisterFFI()
    {
       
    }

	#endregion Call from Lua

}
#endregion Register CSCDATA To Lua
