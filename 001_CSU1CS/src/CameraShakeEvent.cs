/*
 * Triggers a camera shake when enabled. When BattleLogicUtil.CurIsGGGBattle() is true, Update
 * waits delay seconds and shakes only if the object's position is in camera view. Otherwise it
 * passes duration, intensity and delay to a BattleCameraController, found among the main camera's
 * parents or on the "/CamPosCtrl" object.
 */
using UnityEngine;
using WELLANO;

public class CameraShakeEvent : WELLANOMonoBehaviour
{
	public float intensity = 1.0f;
	public float duration = 1.0f;
	public float delay = 0.0f;
	public Camera mainCamera;
	private BattleCameraController battleCameraCtrl;

	private GSCameraShakeType shakeType;
	private float delayTimer = 0.0f;

	private Camera MainCamera
	{
		get
		{
			if (mainCamera == null)
			{
				mainCamera = U1SceneObjs.U1MainCamera;
			}
			return mainCamera;
		}
	}

	private BattleCameraController BattleCameraCtrl
	{
		get
		{
			if (battleCameraCtrl == null)
			{
				// Without a main camera, the controller is searched for on a scene object found by
				// path.
				if (MainCamera == null)
				{
					GameObject simpleCameraCtrl = GameObject.Find("/CamPosCtrl");
					battleCameraCtrl = simpleCameraCtrl != null ? simpleCameraCtrl.GetComponent<BattleCameraController>() : null;
				}
				else
				{
					battleCameraCtrl = MainCamera.GetComponentInParent<BattleCameraController>();
				}
			}
			
			return battleCameraCtrl;
		}
	}

	public void Update()
	{
		// Once the timer drops below zero it stops counting, so each enable shakes at most once.
		// Example: a delay of 0.5 fires on the first frame at which 0.5 seconds have passed.
		if (delayTimer >= 0)
		{
			delayTimer -= Time.deltaTime;
			if (delayTimer < 0 && BattleLogicUtil.CurIsGGGBattle() && BGCameraCtrlGGG.IsPositionInCamera(this.transform.position))
			{
				BGCameraCtrlGGG.OnTriggerCameraShake(duration, intensity, 0, this.shakeType);
			}
		}
	}
	
	void OnEnable()
	{
		if (BattleLogicUtil.CurIsGGGBattle())
		{
			// Outside this mode delayTimer is not reloaded, and the shake is handed off below
			// instead.
			delayTimer = delay;
		}
		else
		{
			if (BattleCameraCtrl == null)
			{
				WELLANOLog.LogInfo("CameraShakeEvent Can't found BattleCameraController component for camera shake!");
				return;
			}
			
			BattleCameraCtrl.OnCameraShake(duration, intensity, delay);
		}
	}
	
}
