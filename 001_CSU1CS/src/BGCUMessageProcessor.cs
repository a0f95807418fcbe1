/*
 * Gives one unit's GameObject its companion controllers and passes camera messages on to a camera
 * controller on the same object. The data, effect, shadow, UI and buff getters read CompCache
 * directly. The animator, movement, turret, ragdoll, drone, invisibility and death-display getters
 * each fetch their controller once from the instance ID manager's cache for this gameObject and
 * then keep it. Every camera method first checks for a camera controller and quietly does nothing
 * when there is none, so it is safe to message objects without a camera.
 */
using UnityEngine;
using DG.Tweening;

public class BGCUMessageProcessor : WELLANOMonoBehaviour
{
    #region private
    BGCUAnimatorController animCtrl;
    BGCUMovementController moveCtrl;
    BGCUTurretController turretCtrl;
    BGCURagdollController ragdollCtrl;

    BattleCameraController battleCameraCtrl;
    BGCUDroneController droneCtrl;
    BGCUInvisibilityOpaqueRenderer invOpaqueRenderer;
    BGCUDeathDisplay deathDisplay;

    /// <summary>
    /// Assigned only in OnEnable. The getters that read it directly would throw a
    /// NullReferenceException if they were used before the first enable.
    /// </summary>
    BGCUCompCache CompCache;

    BGCUDataController DataCtrl { get { return CompCache.CDataController;} }
    BGCUAnimatorController AnimCtrl
    {
        get 
        {
            // The controller is looked up on first read and kept after that. Unity's overloaded ==
            // treats a destroyed object as null, so a destroyed or missing controller is looked up
            // again on the next read instead of being returned stale.
            if (animCtrl == null)
            {
                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gameObject);
                animCtrl = compCache.CAnimatorController;
            }
            return animCtrl;
        }
    }
    BGCUMovementController MoveCtrl
    {
        get
        {
            if (moveCtrl == null)
            {
                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gameObject);
                moveCtrl = compCache.CMovmentCtrl;
            }
            return moveCtrl;
        }
    }
    BGCUEffectController EffectCtrl { get { return CompCache.CEffectController; } }
    
    BGCUShadowRenderer ShadowRenderer { get { return CompCache.CShadowRenderer;} }
    BGCUTurretController TurretCtrl 
    {
        get
        {
            if (turretCtrl == null)
            {

                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gameObject);
                turretCtrl = compCache.CTurretCtrl;
            }
            return turretCtrl;
        }
    }
    BGUUIDisplayController UIDisplayCtrl {get {return CompCache.CUIDisplay;} }
    BGCURagdollController RagdollCtrl 
    { 
        get 
        {
            if (ragdollCtrl == null)
            {
                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gameObject);
                ragdollCtrl = compCache.CRagdollCtrl;
            }
            return ragdollCtrl;
        }
    }
    BattleCameraController BattleCameraCtrl
    {
        get
        { 
            // Unlike the other getters, this one uses GetComponent rather than the component
            // cache, so the camera controller must sit on this same GameObject. If it is absent,
            // the lookup repeats on every camera call.
            if(battleCameraCtrl == null)
            {
                battleCameraCtrl = this.GetComponent<BattleCameraController>();
            }
            return battleCameraCtrl;
        }
    }
    BGCUDroneController DroneCtrl 
    {
        get
        {
            if (droneCtrl == null)
            {

                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gameObject);
                droneCtrl = compCache.CDroneCtrl;
            }
            return droneCtrl;
        }
    }
    BGCUBuffDisplay BuffDisplay { get { return CompCache.CBuffDisplay;  } }
	
	BGCUInvisibilityOpaqueRenderer InvOpaqueRenderer
	{
		get
        {
			if (invOpaqueRenderer == null)
            {

                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gameObject);
                invOpaqueRenderer = compCache.CInvisibilityOpaqueRenderer;
            }
            return invOpaqueRenderer;
		}
	}

    BGCUDeathDisplay DeathDisplay
    {
        get
        {
            if (deathDisplay == null)
            {

                BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gameObject);
                deathDisplay = compCache.CDeathDisplay;
            }
            return deathDisplay;
        }
    }
    #endregion

    /// <summary>
    /// Runs on every enable, so a re-enabled object fetches its cache again. The lazily fetched
    /// controller fields are not cleared here and keep whatever references they already hold.
    /// </summary>
    void OnEnable()
    {
        CompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gameObject);
    }

    #region camera
    /// <summary>
    /// Passes every parameter through unchanged; any checking of the values is left to
    /// BattleCameraController.
    /// </summary>
    public void OnCameraConfig(int id, Vector3 pos, Vector3 euler_angle, float move_speed, float continue_minute, float reduce_rate, int skill_move)
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnCameraConfig(id, pos, euler_angle, move_speed, continue_minute, reduce_rate, skill_move);
        }
    }

    public void OnCameraRefresh(int confID, Vector3 originPos)
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnCameraRefresh(confID, originPos);
        }
    }

    public void OnEnableCameraZoom(float damping, bool active)
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnEnableCameraZoom(damping, active);
        }
    }

    /// <summary>
    /// The third argument is always passed as 0, so callers of this method cannot set that shake
    /// parameter through this message.
    /// </summary>
    public void OnCameraShake(float duration, float intensity)
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnCameraShake(duration, intensity, 0f);
        }
    }

    public void OnCameraMove(Vector3 movement, float duration, Quaternion rotation, bool isDrag)
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnCameraMove(movement, duration, rotation, isDrag);
        }
    }

    public void OnCameraProperty(float leftBorder, float rightBorder, float topBorder, float bottomBorder)
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnCameraProperty(leftBorder, rightBorder, topBorder, bottomBorder);
        }
    }

    public void OnFreeCamera(int free, int lowerIndex)
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnFreeCamera(free, lowerIndex);
        }
    }

    /// <summary>
    /// Passes all nine acceleration values straight through in the same order, so callers must
    /// follow the parameter order of BattleCameraController.OnAccelerateCamera.
    /// </summary>
    public void OnAccelerateCamera(int moveType, float distance, float decreaseTime, float avgTime, float increaseTime, float initSpeed,
                            float protectSpeed, float decreaseAcc, float increaseAcc)
    {
        if (BattleCameraCtrl != null)
        {
            BattleCameraCtrl.OnAccelerateCamera(moveType, distance, decreaseTime, avgTime, increaseTime, initSpeed, protectSpeed, decreaseAcc, increaseAcc);
        }
    }
    #endregion
}
