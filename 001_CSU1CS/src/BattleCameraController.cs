/*
 * Sets the battle camera's local pose each frame from three layers. The base pose is interpolated
 * between two registered configs by a 0..1 zoom rate. A persistent offset builds up from permanent
 * camera events. A per-frame offset comes from transient events such as shakes. Configs are
 * registered with OnCameraConfig and selected with OnCameraRefresh, while shake, move and
 * accelerate calls queue events that Update consumes. Auto zoom, skill moves and two-finger
 * pinches drive the zoom rate. Free mode lets zooming continue past the current pair toward a
 * lower config, and the saved pose is restored when free mode ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleCameraController : WELLANOMonoBehaviour
{
	/// <summary>
	/// 相机实例
	/// </summary>
	private Camera cameraInst; 

    /// <summary>
    /// Looked up on this object first, then on a child, and cached after the first hit.
    /// </summary>
    private Camera CameraInst    {
        get {
            if (cameraInst == null)            {
                cameraInst = transform.GetComponent<Camera>();
                if (cameraInst == null)                {
                    cameraInst = transform.GetComponentInChildren<Camera>();
                }
            }
            return cameraInst;
        }
    }

	/// <summary>
	/// 相机实例的Transform
	/// </summary>
	private Transform cameraTransofrm;
	
	private Transform CameraTransform
	{
		get
		{
			if (cameraTransofrm == null)
			{
				cameraTransofrm = CameraInst.transform;
			}
			return cameraTransofrm;
		}
	}

	/// <summary>
	/// 位置偏移量
	/// </summary>
	private Vector3 curOriginPos = Vector3.zero;
	/// <summary>
	/// 镜头旋转量
	/// </summary>
	private Quaternion curOriginRotation = Quaternion.identity;
	/// <summary>
	/// curMovement is the offset built from permanent events and refresh input, added on top of the
	/// config-driven curOriginPos. curRotation is its rotational counterpart.
	/// </summary>
	private Vector3 curMovement = Vector3.zero;
	private Quaternion curRotation = Quaternion.identity;
	private Vector3 curFinalPos = Vector3.zero;
	private Quaternion curFinalRotation = Quaternion.identity;
	/// <summary>
	/// 保证相机位置该动作最多执行一次
	/// </summary>
	private float preCurMovementY = 0.0f;
	List<ICameraEffectEvent> cameraEvents = new List<ICameraEffectEvent>();

	List<CameraConfig> cameraConfigs = new List<CameraConfig>();
	
	/// <summary>
	///滚转轮默认增加值
	/// </summary>
	public float mAutoMoveWheelValue = -0.01f;
	/// <summary>
	/// 镜头初始化属性
	/// </summary>
	private int cameraPosIndex = -1;
	
	/// <summary>
	/// cameraPosIndex is the config being moved to and this is the one moved from. -1 means no
	/// config has been applied yet.
	/// </summary>
	private int cameraPosLastIndex = -1;
	
	/// <summary>
	/// Only y is fixed here, since InitOriginInfo later overwrites x and z. While not in free mode,
	/// every permanent event resets curMovement.y to this height.
	/// </summary>
	private Vector3 mCameraOriginPos = new Vector3(0.0f, 1.61f, 0.0f);
	
	private Quaternion mCameraOriginRotate = Quaternion.identity;

	private bool cameraZoom = false;
	
	/// <summary>
	/// 自动调整相机镜头和zomm因子
	/// </summary>
	private bool mFirstAutoZoom = false;

	private bool curSkillMove = false;
	private CameraConfig curPosCameraConf;
	private CameraConfig lastPosCameraConf;

	/// <summary>
	/// Snapshot taken when free mode turns on and restored when it turns off. Update also refreshes
	/// it while interpolating.
	/// </summary>
	private Vector3 beforeFreeOriginPos = Vector3.zero;
	private Quaternion beforeFreeOriginRotate = Quaternion.identity;
	private float beforeFreeZoomRate = 1.0f;
	private Vector3 beforeFreeMove = Vector3.zero;
	
	
	private bool isFree = false;
	private bool isFreeOrigin = false;
	private int lowerCameraIndex = 1;
	/// <summary>
	/// curZoomRate blends lastPosCameraConf (0) toward curPosCameraConf (1). curZoomSpeed is the
	/// per-frame change applied to it.
	/// </summary>
	private float curZoomRate = 0.0f;
	private float curZoomSpeed = 0.0f;
	
	private bool mFirstMove = true;
	//镜头区域限制
	private float areaLeftBorder = -50f;
	/// <summary>
	/// The final x is always clamped to these borders, but the final y only in free mode.
	/// </summary>
	private float areaRightBorder = 50f;
	private float areaTopBorder = 20f;
	private float areaBottomBorder = -20f;
	private Vector2 lastPosition1 = Vector2.zero;
	private Vector2 lastPosition2 = Vector2.zero;
	public float zoomSpeedDamp = 0.1f;

	private void OnDisable()
	{
		cameraEvents.Clear();
		cameraZoom = false;
	}

	[NoToLua]
	public void OnCameraConfig(int id, Vector3 pos, Vector3 euler_angle, float move_speed, float continue_minute, float reduce_rate, int skill_move)
	{
		// An id of -1 is ignored. A config with an existing id replaces it in place.
		if (id == -1)
		{
			return;
		}
		CameraConfig cfg = new CameraConfig();
		cfg.id = id;
		cfg.pos = pos;
		cfg.euler_angle = euler_angle;
		cfg.move_speed = move_speed;
		cfg.continue_minute = continue_minute;
		cfg.reduce_rate = reduce_rate;
		cfg.skill_move = (skill_move == 1);

		for (int i = 0; i < cameraConfigs.Count; ++i)
		{
			if (id == cameraConfigs[i].id)
			{
				cameraConfigs[i] = cfg;
				return;
			}
		}
		cameraConfigs.Add(cfg);
	}

	private void InitOriginInfo()
	{
		mCameraOriginPos.x = CameraTransform.localPosition.x;
		mCameraOriginPos.z = CameraTransform.localPosition.z;
		mCameraOriginRotate = CameraTransform.localRotation;
	}

	[NoToLua]
	public void OnCameraRefresh(int confID, Vector3 originPos)
	{
		if (confID == -1)
		{
			return;
		}
		// A zero originPos leaves the accumulated movement untouched.
		if (originPos != Vector3.zero)
		{
			curMovement = originPos;
		}

		CameraConfig cfg = GetCameraConfig(confID);
		if (cfg != null)
		{
			// On the first refresh the rate starts at 1 and both ends are this config, so the
			// camera snaps to it. Later refreshes start at 0 from the previous config, using the
			// new config's speed and damping.
			if(cameraPosIndex != -1)
			{
				curZoomSpeed = cfg.move_speed;
				zoomSpeedDamp = cfg.reduce_rate;
				curZoomRate = 0.0f;
			}
			else
			{
				curZoomRate = 1.0f;
			}
			cameraPosLastIndex = cameraPosIndex;
		
			if (cameraPosLastIndex == -1)
			{
				cameraPosLastIndex = confID;
				lastPosCameraConf = cfg;
			}
			else
			{
				lastPosCameraConf = GetCameraConfig(cameraPosLastIndex);
			}
			cameraPosIndex = confID;
			curPosCameraConf = cfg;
			curSkillMove = curPosCameraConf.skill_move;
		}
	}

	[NoToLua]
	public void OnEnableCameraZoom(float damping, bool bActive = true)
	{
		cameraZoom = bActive;
		mFirstAutoZoom = bActive;
		zoomSpeedDamp = damping;
	}
	/// <summary>
	/// 锁定帧率底线
	/// </summary>
	public float shakeAllowMinFPS = 25f;
	[NoToLua]
	public void OnCameraShake(float duration, float intensity, float delay = 0.0f)
	{
		// Shakes are dropped while the global FPS is below shakeAllowMinFPS. At most one shake
		// stays queued, because a new one replaces a pending one.
		if (FPSPrinter.GetGlobalFPS() < shakeAllowMinFPS)
			return;

		ShakeCameraEvent shakeEvent = new ShakeCameraEvent();
		shakeEvent.duration = duration;
		shakeEvent.intensity = intensity;
		shakeEvent.delay = delay;
		
		for(int i = 0; i < cameraEvents.Count; ++i)
		{
			if(cameraEvents[i].GetEvent() == U1CameraCtrlEvent.CCE_SHAKE_CAMERA)
			{
				cameraEvents[i] = shakeEvent;
				return;
			}
		}
		cameraEvents.Add(shakeEvent);
	}

	[NoToLua]
	public void OnCameraMove(Vector3 movement, float duration, Quaternion rotation, bool isDrag)
	{
		MoveCameraEvent moveEvent = new MoveCameraEvent();
		moveEvent.SetIsDrag(isDrag);
		moveEvent.SetMovement(movement);
		moveEvent.duration = duration;
		moveEvent.SetRotation(rotation);

		// Moves are never merged, so every call queues its own event.
		cameraEvents.Add(moveEvent);
	}

	[NoToLua]
	public void OnCameraProperty(float leftBorder, float rightBorder, float topBorder, float bottomBorder)
	{
		areaLeftBorder = leftBorder;
		areaRightBorder = rightBorder;
		areaTopBorder = topBorder;
		areaBottomBorder = bottomBorder;
	}

	[NoToLua]
	public void OnFreeCamera(int free, int lowerIndex)
	{
		isFreeOrigin = (free == 1);
		lowerCameraIndex = lowerIndex;

		// Free mode needs the lower config to exist. Otherwise it is turned off and the saved pose
		// is restored, as if it had been disabled.
		CameraConfig cfg = GetCameraConfig(lowerCameraIndex);
		if (cfg == null)
		{
			isFreeOrigin = false;
		}
		if (!isFreeOrigin)
		{
			SetCurCameraConfig(cameraPosLastIndex, cameraPosIndex, false, beforeFreeZoomRate);
			curOriginPos = beforeFreeOriginPos;
			curOriginRotation = beforeFreeOriginRotate;
			curMovement = beforeFreeMove;
		}
		else
		{
			beforeFreeOriginPos = curOriginPos;
			beforeFreeOriginRotate = curOriginRotation;
			beforeFreeZoomRate = curZoomRate;
			beforeFreeMove = curMovement;
		}
	}

	[NoToLua]
	public void OnAccelerateCamera(int moveType, float distance, float decreaseTime, float avgTime, float increaseTime,
		float initSpeed, float protectSpeed, float decreaseAcc, float increaseAcc)
	{
		AccelerateCfg cfg = new AccelerateCfg();
		cfg.type = (AccelerateCfg.MoveType) moveType;
		cfg.distance = distance;
		cfg.decreaseTime = decreaseTime;
		cfg.avgTime = avgTime;
		cfg.increaseTime = increaseTime;
		cfg.initSpeed = initSpeed;
		cfg.protectSpeed = protectSpeed;
		cfg.decreaseAcc = decreaseAcc;
		cfg.increaseAcc = increaseAcc;
		// Queued like any other event. Update checks IsPermanent to decide whether its movement
		// persists or applies for one frame only.
		BaseDesttoryCameraEvent accelerateEvent = new BaseDesttoryCameraEvent(cfg);

		cameraEvents.Add(accelerateEvent);
	}

	[NoToLua]
	public CameraConfig GetCameraConfig(int index)
	{
		for (int i = 0; i < cameraConfigs.Count; i++)
		{
			if (cameraConfigs[i].id == index)
			{
				return cameraConfigs[i];
			}
		}
		return null;
	}
	
	/// <summary>
	/// True once the base pose equals the current config's target. Unity's == on Vector3 and
	/// Quaternion compares with a small tolerance, so rounding error still ends the auto zoom.
	/// </summary>
	private bool AutoMoveToTargetPlace(Vector3 curPos, Quaternion curQuaternion)
	{
		bool isPosAchieved = false;
		bool isQuaternionAchieved = false;
		if (curPos == curPosCameraConf.pos)
		{
			isPosAchieved = true;
		}
		Quaternion nextQuaternion = Quaternion.Euler(curPosCameraConf.euler_angle);
		if (curQuaternion == nextQuaternion)
		{
			isQuaternionAchieved = true;
		}
		return isPosAchieved && isQuaternionAchieved;
	}

	private void SetCurCameraConfig(int nLowerIndex, int nHighIndex, bool free, float fZoomRate)
	{
		lastPosCameraConf = GetCameraConfig(nLowerIndex);
		curPosCameraConf = GetCameraConfig(nHighIndex);
		isFree = free;
		curZoomRate = fZoomRate;
	}

	/// <summary>
	/// In free mode, hands interpolation over between config pairs. A positive wheel at or past the
	/// last config's z switches the pair to (lower, last) at rate 1, which is the same pose, so
	/// falling rates move toward the lower config. A negative wheel back at that pose switches to
	/// (last, current) at rate 0, again the same pose.
	/// </summary>
	private void CalculateInterpolationCamera(Vector3 curCameraPos, float fWheelValue)
	{
		if (isFreeOrigin)
		{
			if (fWheelValue > 0)
			{
				if (curCameraPos.z >= lastPosCameraConf.pos.z && !isFree)
				{
					SetCurCameraConfig(lowerCameraIndex, cameraPosLastIndex, true, 1.0f);
				}
			}
			else if (fWheelValue < 0)
			{
				if (curCameraPos.z <= curPosCameraConf.pos.z && isFree)
				{
					SetCurCameraConfig(cameraPosLastIndex, cameraPosIndex, false, 0.0f);
				}
			}
		}
	}

	private void Update()
	{
		// Nothing is moved in AR mode.
		if (LuaARUtil.IsARMode())
		{
			return;
		}

		Vector3 totalLocalPosition = Vector3.zero;
		Quaternion totalLocalQuaternion = Quaternion.identity;
		float mWheelValue = 0.0f;
		// Auto zoom and skill moves push a fixed wheel value each frame, and a pinch adds 0.005
		// per pixel of change in finger spread. curZoomSpeed is the negated wheel value.
		if (curSkillMove || cameraZoom)
		{
			if (curSkillMove || mFirstAutoZoom)
			{
				mWheelValue = mAutoMoveWheelValue;
			}
			mWheelValue += GetTouchMoveDistance()*0.005f;
			curZoomSpeed = -mWheelValue;
		}

		// Interpolation runs only between two different configs, and only on a frame with wheel
		// input.
		if (cameraPosLastIndex != cameraPosIndex)
		{
			if (Mathf.Abs(mWheelValue) > float.Epsilon)
			{
				// Example: an auto value of -0.01 gives a speed of 0.01. With a move_speed of 2
				// that becomes 0.02 per frame, so the rate goes from 0 to 1 in 50 frames.
				float targetSpeed = Mathf.Abs(curZoomSpeed) * curPosCameraConf.move_speed;
				curZoomSpeed = Mathf.Sign(curZoomSpeed) * targetSpeed;
				
				curZoomRate = Mathf.Clamp01(curZoomRate + curZoomSpeed);
				if (lastPosCameraConf != null && curPosCameraConf != null)
				{
					curOriginPos = Vector3.Lerp(lastPosCameraConf.pos, curPosCameraConf.pos, curZoomRate);
					curOriginRotation = Quaternion.Lerp(Quaternion.Euler(lastPosCameraConf.euler_angle),
						Quaternion.Euler(curPosCameraConf.euler_angle), curZoomRate);
					// Keeps the free-mode snapshot at the latest interpolated pose.
					beforeFreeOriginPos = curOriginPos;
					beforeFreeOriginRotate = curOriginRotation;
				}
			}
		}
	
		// Walks backwards so RemoveAt does not skip an event. Permanent events add to curMovement
		// and curRotation for good. Others add to per-frame totals that are rebuilt next frame.
		for (int i = cameraEvents.Count - 1; i >= 0; --i)
		{
			bool effectOver = cameraEvents[i].Update(Time.deltaTime, CameraTransform);
			if (cameraEvents[i].IsPermanent())
			{
				curMovement += cameraEvents[i].GetMovement();
				curRotation = (MathUtility.NaNSafeQuaternion(curRotation * cameraEvents[i].GetRotation(), curRotation));
				if (!isFree)
				{
					// Outside free mode the height is pinned to the origin height.
					curMovement.y = mCameraOriginPos.y;
				}
			}
			else
			{
				totalLocalPosition += cameraEvents[i].GetMovement();
				totalLocalQuaternion =
					(MathUtility.NaNSafeQuaternion(totalLocalQuaternion * cameraEvents[i].GetRotation(), totalLocalQuaternion));
			}
			if (effectOver)
			{
				cameraEvents.RemoveAt(i);
			}
		}

		curFinalPos = curOriginPos + curMovement;
		curFinalPos.x = Mathf.Clamp(curFinalPos.x, areaLeftBorder, areaRightBorder);
		if (isFree)
		{
			curFinalPos.y = Mathf.Clamp(curFinalPos.y, areaBottomBorder, areaTopBorder);
		}
		// Writes the clamped x back into curMovement, so movement past a border is dropped instead
		// of building up. Transient offsets are added after clamping, so shakes can still cross
		// the border.
		curMovement.x = curFinalPos.x - curOriginPos.x;
		curFinalPos += totalLocalPosition;
		CameraTransform.localPosition = curFinalPos;

		// Rotation is composed as origin, then permanent, then transient. Each product is passed
		// to NaNSafeQuaternion with the previous value as the alternative.
		curFinalRotation = (MathUtility.NaNSafeQuaternion(curOriginRotation * curRotation, curOriginRotation));
		curFinalRotation = (MathUtility.NaNSafeQuaternion(curFinalRotation * totalLocalQuaternion, curFinalRotation));
		CameraTransform.localRotation = curFinalRotation;

		// Once curMovement.y is nonzero and equal on two consecutive checks, the camera counts as
		// settled. Its local x, z and rotation then become the origin, and this happens only once.
		if (mFirstMove)
		{
			if (Mathf.Abs(curMovement.y) > float.Epsilon)
			{
				//相机跟随角色一起移动后拿到的canmeraTransform运行相机动作之后会发生变化，这里是镜头移动动画的第一次计算，以后的也要使用
				if (Mathf.Abs(curMovement.y - preCurMovementY) <= float.Epsilon)
				{
					InitOriginInfo();
					mFirstMove = false;
				}
				preCurMovementY = curMovement.y;
			}
		}

		if (mFirstAutoZoom || curSkillMove)
		{
			// Auto zoom and skill moves stop once the base pose reaches the current config's
			// target.
			if (AutoMoveToTargetPlace(curOriginPos, CameraTransform.localRotation))
			{
				mFirstAutoZoom = false;
				curSkillMove = false;
			}
		}

		if (isFreeOrigin)
		{
			CalculateInterpolationCamera(curOriginPos, mWheelValue);
		}
	}

	/// <summary>
	/// Returns the change, in pixels, of the distance between the first two touches since the last
	/// call; it is positive when the fingers spread. On the frame the second touch begins, it only
	/// records the baseline and returns 0.
	/// </summary>
	float GetTouchMoveDistance()
	{
		float distance = 0.0f;
		
		if(Input.touchCount > 1)
		{
			if(Input.GetTouch(1).phase == TouchPhase.Began)
			{
				lastPosition1 = Input.GetTouch(0).position;
				lastPosition2 = Input.GetTouch(1).position;
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
			{
				Vector2 position1 = Input.GetTouch(0).position;
				Vector2 position2 = Input.GetTouch(1).position;
				
				distance = Vector2.Distance(position1, position2) - Vector2.Distance(lastPosition1, lastPosition2);
			
				lastPosition1 = position1;
				lastPosition2 = position2;
			}
		}
		
		return distance;
	}
}
