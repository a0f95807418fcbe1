/*
 * Drives client-side bullet visuals. A manager calls OnCreate with a BulletConf, each OnUpdate
 * first polls UpdateAsyncLoad until the effect object has loaded, InitBullet runs once on that
 * frame, and updates continue until isActive is cleared after the hit effect and trail delay. The
 * base class flies in a straight line for a time rounded up to 0.1 s. SeverRealBullet follows
 * direction, speed and positions read from BattleLogicUtil, CurveBullet steers Bezier-driven child
 * strands, TrackBulletInst interpolates toward a moving target, and TruntBulletInst switches to a
 * Bezier path for the last 80% of its flight.
 */
using UnityEngine;
using System.Collections.Generic;

public class BulletInst
{
	public BulletConf conf;
	public Vector3 flyDir;
	public Transform bulletObjTrans;
	public GameObject bulletObj;
	/// <summary>
	/// Seconds until arrival; once it reaches zero it keeps falling while trailDisapearDelay counts
	/// down.
	/// </summary>
	public float leftTime;
	public float totalFlyTime;		//溅射需要衍生出的子弹，计算当时的飞行时间
	public bool isActive;		//是否存活
	public int qualityLevel;

	public int id{ get; protected set; }
	public BULLET_TYPE bulletType{ get; protected set; }

	/// <summary>
	/// Pending effect load; every OnUpdate in this file returns early while UpdateAsyncLoad reports
	/// it still running.
	/// </summary>
	protected AsyncPoolCreateObjectRequest asyncRequest;
	/// <summary>
	/// Position written to the transform each frame; the base update advances it by flyDir times
	/// flySpd times delta.
	/// </summary>
	protected Vector3 curPos;
	protected Vector3 bullectOffset;
	protected int bulletQuality = 1;
	protected int hitQuality = 1;
	/// <summary>
	/// Set once the hit effect has spawned; after that, updates only count down trailDisapearDelay
	/// before recycling.
	/// </summary>
	protected bool bExploded;
	protected double trailDisapearDelay;		//子弹打中目标时，拖尾的特效消失需要花费多长时间
	protected int attackerinstID;
	/// <summary>
	/// False until InitBullet receives a loaded object; the base, Track and Trunt updates do
	/// nothing while it is false.
	/// </summary>
	protected bool isValidInst;
	protected Vector3 hitEfxScale = Vector3.one;


	public BulletInst(int id)
	{
		this.id = id;
		this.bulletType = BULLET_TYPE.NORM;
	}

	/// <summary>
	/// Rescales the particles through LuaUtil, then forces the local scale to hitEfxScale, which
	/// nothing in this file changes from Vector3.one; SeverRealBullet calls this on its hit effect.
	/// </summary>
	public void SetHitEfxScale(GameObject hitEfx)
	{
		LuaUtil.ScaleParticleByParent(hitEfx);
		hitEfx.transform.localScale = hitEfxScale;
	}

	/// <summary>
	/// Returns true while the load is still running so callers skip the frame. On the frame
	/// asyncRequest.Update() returns false it takes the object, runs InitBullet, drops the request
	/// and returns false, so that same frame carries on. With no request pending it returns false.
	/// </summary>
	public virtual bool UpdateAsyncLoad()
	{
		//等待异步加载资源回调
		if (null != asyncRequest)
		{
			if (!asyncRequest.Update())
			{
				bulletObj = asyncRequest.GetObject() as GameObject;
				InitBullet();
				asyncRequest = null;
			}
			else
			{
				return true;
			}
		}
		return false;
	}

	public virtual void RefreshTarget(BulletConf _newConf)
	{

	}

	/// <summary>
	/// On the first frame after leftTime reaches zero it spawns the hit effect and hides the
	/// bullet; on later frames it counts down the trail delay, then recycles the object and clears
	/// isActive.
	/// </summary>
	public virtual void OnUpdate(float delta)
	{
		if (UpdateAsyncLoad())
			return;
		
		if (!isValidInst)
			return;

		// A missing transform ends the bullet with no hit effect.
		if (null == bulletObjTrans)
		{
			isActive = false;
			return;
		}

		U1Profile.BeginSample("BulletInst.OnUpdate");

		leftTime -= delta;

		if (leftTime <= 0)
		{
			if (!bExploded)
			{
				// A target in simple state 23 with a non-empty hit_efx gets that effect attached
				// to its anchor for at least 1 s. Otherwise the configured hitEfx plays for 2 s at
				// targetPos. If the cache exists but has no data controller, no hit effect is
				// spawned.
				BGCUCompCache su = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
				if (su!=null)
				{
					var dc = su.CDataController;
					if (dc != null)
					{
						var uDesc = dc.unitCDesc;
						if (BattleLogicUtil.UnitHasSimpleState (dc.netID, /*simple_state_sys_t.statedot_bejammed*/23) &&
							uDesc.hit_efx != string.Empty)
						{
							float dur = Mathf.Max(uDesc.hit_efx_duration, 1f);
							int idx = 0;
							// An empty anchor name falls back to "root"; a name missing from the
							// table leaves idx at 0.
							DeathDisplayUtil.unitAnchors.TryGetValue(((!string.IsNullOrEmpty(uDesc.hit_efx_anchor)) ? uDesc.hit_efx_anchor : "root"), out idx);
							int abits = DeathDisplayUtil.PackEfxAnchorAttr (true, true, true, true, false);
							int newKey = 0;
							GameObject hitEfx = LuaUtil.AsyncLoaderCreateEffectByQuality( hitQuality, uDesc.hit_efx, dur, out newKey);
							if( hitEfx)
							{
								su.CEffectController.OnAddEfxToAnchor(newKey, idx, dur, abits);
							}
						}
						else
						{
							int hitEfxKey = 0;
							GameObject hitEfx = LuaUtil.AsyncLoaderCreateEffectByQuality( hitQuality, conf.hitEfx, 2f, out hitEfxKey);
							if (hitEfx != null)
								hitEfx.transform.position = conf.targetPos;
						}
					}
				}
				else
				{
					int hitEfxKey = 0;
					GameObject hitEfx = LuaUtil.AsyncLoaderCreateEffectByQuality( hitQuality, conf.hitEfx, 2f, out hitEfxKey);
					if (hitEfx != null)
						hitEfx.transform.position = conf.targetPos;
				}
				//被击效果
				bExploded = true;
				//隐藏子弹，只显示特效消失
				if(!!bulletObj)LuaUtil.DisableMarkedObjects(bulletObj);
			}
			else
			{
				trailDisapearDelay -= delta;
				if (trailDisapearDelay <= 0)
				{
					LuaUtil.RecycleRes(this.bulletObj);
					isActive = false;
				}
			}
		}
		else
		{
			// flySpd was rescaled in InitBullet, so moving along the normalized flyDir covers the
			// full 3D distance in totalFlyTime.
			curPos += flyDir * conf.flySpd * delta;
			bulletObjTrans.position = curPos;
		}

		U1Profile.EndSample();

	}

	// 创建定点的子弹，由CSCBulletInstanceManager统一调用，创建特效，目标点固化
	public virtual void OnCreate(BulletConf _conf)
	{
		// conf keeps the caller's BulletConf reference, not a copy, so the targetPos and flySpd
		// changes made here and in InitBullet also show in that object.
		bulletQuality = _conf.bulletEffectLevel;
		hitQuality = _conf.hitEffectLevel;
		bExploded = false;
		conf = _conf;
		// Terrain height is added only when uniqID is zero or less; for example, a targetPos.y of
		// 0.5 over ground sampled at 3 becomes 3.5.
		if (conf.uniqID <= 0)
			conf.targetPos.y += LuaUtil.TerrainSampleHeight(conf.targetPos);
		
		BGCUCompCache su = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
		if (su!=null && su.CDataController != null )
		{
			var dc = su.CDataController;
			var uDesc = dc.unitCDesc;
			// A target in simple state 23 moves the aim point to the world position of its
			// hit-effect anchor, replacing the terrain-adjusted point.
			if (BattleLogicUtil.UnitHasSimpleState (dc.netID, /*simple_state_sys_t.statedot_bejammed*/23) )
			{
				int idx = 0;
				DeathDisplayUtil.unitAnchors.TryGetValue(((!string.IsNullOrEmpty(uDesc.hit_efx_anchor)) ? uDesc.hit_efx_anchor : "root"), out idx);
				Transform trans = dc.GetAnchorByIndex(idx);
				if (trans != null)
					conf.targetPos = trans.position;
			}
		}
		
		isActive = true;
		// isActive is set before loading starts so the owner keeps ticking the instance while the
		// effect loads.
		asyncRequest = LuaUtil.AsyncCreateEffectByQuality(bulletQuality, conf.bulletEfx);
	}

	/// <summary>
	/// Runs once, on the frame the load completes. Example: start (0,0,0), target (3,4,4), flySpd 4
	/// gives a flat distance of 5 and leftTime 1.25, rounded up to 1.3; the 3D distance sqrt(41) ≈
	/// 6.40 then sets flySpd ≈ 4.93.
	/// </summary>
	protected virtual void InitBullet()
	{
		if (bulletObj == null)
		{
			isValidInst = false;
			return;
		}
		isValidInst = true;
		bulletObjTrans = bulletObj.transform;
		flyDir = conf.targetPos - conf.startPos;//终点-起始 = 方向
		float distanceFlat = Mathf.Sqrt(flyDir.x * flyDir.x + flyDir.z * flyDir.z);//平面距离
		float distance = Mathf.Sqrt(distanceFlat * distanceFlat + flyDir.y * flyDir.y);//三维距离
		// Time comes from horizontal distance only and is rounded up to a multiple of 0.1 s; the
		// speed is then recomputed from the 3D distance so arrival still coincides with leftTime
		// reaching zero.
		leftTime = distanceFlat / conf.flySpd;//子弹飞行的时间 = 距离 / 速度
		leftTime = Mathf.Ceil(leftTime / 0.1f) * 0.1f;
		conf.flySpd = distance / leftTime;
		totalFlyTime = leftTime;//飞行时间关联到表现速度
		flyDir.Normalize();//向量归一，表示飞行方向

		curPos = conf.startPos;
		bulletObjTrans.position = conf.startPos;
		bulletObjTrans.LookAt(conf.targetPos);
		LuaUtil.PlayParticleSystem(bulletObjTrans);
		trailDisapearDelay = LuaUtil.GetEfxDisapearDelay(bulletObj);
		attackerinstID = conf.atkerInstID;
		// The bullet copies the attacker's local scale and its particles are rescaled to match.
		GameObject atker = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.atkerInstID);
		if (atker!=null){
			var scale = atker.transform.localScale;
			bulletObjTrans.localScale = scale;
			LuaUtil.ScaleParticleByParent(bulletObj);
		}
		bExploded = false;// no exploded by other when create bullet inst

	}

	public virtual void OnDestroy()
	{

	}
}

/// <summary>
/// Moves by server-side bullet data from BattleLogicUtil, keyed by the attacker's netID,
/// skillInstID and uniqID.
/// </summary>
public class SeverRealBullet : BulletInst
{
	public int unitNetID;
	public int targetNetID;
	public float svrPosFreshTimer;
	/// <summary>
	/// Seconds to wait for server direction data, taken from the skill's attacktime; when it runs
	/// out with no data the bullet is recycled.
	/// </summary>
	public float bulletInitMaxDelay;

	public bool bulletValid;
	public bool dirAndSpeedInited;
	public bool hitAirUnit;
	/// <summary>
	/// Horizontal direction from the server; its y component maps to world z.
	/// </summary>
	public CSPoint2D flyDirInSvr;
	/// <summary>
	/// Vertical rate; when positive, the bullet height follows the server height.
	/// </summary>
	public float flyHeightSpeed;
	protected CSPoint2D serverBulletPos;

	protected Vector3 bulletScale = Vector3.one;
	/// <summary>
	/// Launch position; its y is added to the server's height values.
	/// </summary>
	protected Vector3 bulletShootPosition = Vector3.zero;

	public SeverRealBullet(int id) : base(id)
	{
		bulletType = BULLET_TYPE.REAL;
	}

	public override void OnCreate(BulletConf _conf)
	{
		base.OnCreate(_conf);
		
		BGCUCompCache su = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.atkerInstID);// 获取大脑实例
		unitNetID = (su != null && su.CDataController != null) ? su.CDataController.netID : 0;//servernetID
		dirAndSpeedInited = false;// 没有新的子弹定向数据
		var skillDesc = CSCGameDB.GetInstance().GetSkillSDesc(conf.skillID);
		this.bulletInitMaxDelay = (float)skillDesc.attacktime;
		// Tests bit 5 of target_filter: a filter of 32 or 33 sets hitAirUnit, and a filter of 31
		// does not.
		this.hitAirUnit = (skillDesc.target_filter & (1 << 5)) > 0; //因为命中需要
		flyHeightSpeed = 0; //初始化为0
	}

	/// <summary>
	/// After base setup the bullet is hidden with a zero scale, and the attacker's scale is kept so
	/// OnUpdate can restore it once server direction arrives.
	/// </summary>
	protected override void InitBullet()
	{
		base.InitBullet();
		if (bulletObj == null)
			return;
		bulletObj.transform.localScale = Vector3.zero;
		GameObject atker = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.atkerInstID);
		if (atker!=null){
			bulletScale = atker.transform.localScale;
		}
	}

	public override void OnUpdate(float delta)
	{
		if (UpdateAsyncLoad())
			return;

		// A failed load leaves bulletObj null, so the bullet ends on its first update.
		if (bulletObj == null)
		{
			isActive = false;
			return;
		}

		U1Profile.BeginSample("SeverRealBullet.OnUpdate");

		// 如果已经爆炸，剩下拖尾表现，则直接返回
		if (bExploded)
		{
			trailDisapearDelay -= delta;
			if (trailDisapearDelay <= 0)
			{
				LuaUtil.RecycleRes(this.bulletObj);
				isActive = false;
			}
			U1Profile.EndSample();
			return;
		}

		// This local shadows the inherited curPos and starts from the transform's current
		// position.
		var curPos = bulletObjTrans.position;//计算本次表现的位置
		if (!dirAndSpeedInited)
		{
			// The wait budget drops before each poll; attacktime 0.5 gives up after about 0.5 s of
			// frames without data.
			bulletInitMaxDelay -= delta;
			
			// 有新的技能效果，传递子弹数据
			dirAndSpeedInited = BattleLogicUtil.GetBulletFlyDirAndSpeed(unitNetID, conf.skillInstID, conf.uniqID, ref flyDirInSvr, out conf.flySpd, out flyHeightSpeed);
			if (!dirAndSpeedInited)
			{
				if (bulletInitMaxDelay <= 0)
				{
					LuaUtil.RecycleRes(this.bulletObj);
					isActive = false;
				}
				U1Profile.EndSample();
				return;
			}
			bulletObjTrans.localScale = bulletScale;
			//初始化子弹属性

			var pSkillCDesc = CSCGameDB.GetInstance().GetSkillCDesc(conf.skillID);
			// If the attacker has a sub-object named by strings[0], the launch point moves there,
			// and atkEfx1 plays pinned at that anchor for atk_efx1_duration, or for 0.5 s when
			// that is zero or negative.
			if (pSkillCDesc != null)
			{
				// 创建子弹发射特效
				GameObject tempShootObjWithTag = LuaUtil.GetSubGameObjectByID(conf.atkerInstID, pSkillCDesc.strings[0]);
				if (tempShootObjWithTag != null)
				{
					var shootPos = bulletObjTrans.position;
					shootPos = tempShootObjWithTag.transform.position;
					bulletObjTrans.position = shootPos;
					curPos = shootPos;
				}

				// new add.. bullet init show the attack1 efx
				bulletShootPosition = curPos;
				int anchor_idx = 0;
				// A null strings[0] falls back to "root"; a name missing from the table leaves
				// anchor_idx at 0.
				DeathDisplayUtil.unitAnchors.TryGetValue(((pSkillCDesc.strings[0] != null) ? pSkillCDesc.strings[0] : "root"), out anchor_idx);
				float allDur = pSkillCDesc.atk_efx1_duration;
				if (allDur <= 0)
				{
					allDur = 0.5f;
				}
				bool bFollow = false, bPin = true, bPause = false, bPlaySfx = false;
				bool bSpEfxType = true;
				int abits = DeathDisplayUtil.PackEfxAnchorAttr(bFollow, bPin, bSpEfxType, bPlaySfx, bPause);
				LuaObjectUtil.GObjEfxPlay(conf.atkerInstID, pSkillCDesc.atkEfx1, anchor_idx, 1, 0, 0, 0, allDur, abits, conf.atkerInstID);
			}
			// Faces the point one second of flight ahead: flyDirInSvr times flySpd horizontally
			// and flyHeightSpeed upward.
			bulletObjTrans.LookAt(new Vector3(curPos.x + (float)flyDirInSvr.x * conf.flySpd, curPos.y + flyHeightSpeed, curPos.z + (float)flyDirInSvr.y * conf.flySpd));
		}
		
		var _bulletNextRemoveTargetID = -1;
		// The server can flag this bullet for removal on its next update, optionally naming the
		// netID of the unit it hits.
		var bRemoveNext = BattleLogicUtil.GetBulletRemoveNextUpdate(unitNetID, conf.skillInstID, conf.uniqID, out _bulletNextRemoveTargetID);
		if (bRemoveNext)
		{
			bExploded = true;//如果服务器db上记录本子弹下一次需要被remove,播放销毁特效
			// The hit is deferred while the next step still approaches the target from the same
			// side; for example, 4 units away and moving 1 unit closer keeps flying. Otherwise the
			// bullet jumps ahead by its distance to the target, less visualRadius when the
			// distance is larger, and explodes there.
			if (_bulletNextRemoveTargetID>0){
				var _su = BGObjectInstanceIDManager.GetInstance().GetCompCacheByNetID(_bulletNextRemoveTargetID);
				if (_su!=null){
					var cdc = _su.CDataController;
					float fOffsetRadius = cdc.visualRadius+0.5f;
					// The unit position is 2D; its y is compared against world z.
					var targetPos = BattleLogicUtil.GetUnitCurPos(_bulletNextRemoveTargetID);
					//计算 如果下一帧位置超过了目标位置 计算目标处的最终位置
					var curPosNext = new Vector2(curPos.x+(float)flyDirInSvr.x * conf.flySpd * delta, curPos.z+(float)flyDirInSvr.y * conf.flySpd * delta);
					float curPosDis =Mathf.Pow((float)targetPos.x-curPos.x, 2) + Mathf.Pow((float)targetPos.y-curPos.z, 2);
					float nextPosDis =Mathf.Pow((float)targetPos.x-curPosNext.x, 2) + Mathf.Pow((float)targetPos.y-curPosNext.y, 2);
					var dirTargetPos = new Vector3(curPosNext.x - (float)targetPos.x,0,curPosNext.y - (float)targetPos.y);
					var dirCurPos = new Vector3(curPos.x - (float)targetPos.x,0,curPos.z - (float)targetPos.y);
					dirTargetPos.Normalize();
					dirCurPos.Normalize();
					if (Vector3.Dot(dirTargetPos,dirCurPos)>0 && nextPosDis<curPosDis){
						bExploded = false;
					}
					else
					{
						var firstPosDis = Mathf.Sqrt(curPosDis);
						if (firstPosDis > cdc.visualRadius){
							firstPosDis -= cdc.visualRadius;
						}
						curPos.x += (float)flyDirInSvr.x * firstPosDis;
						curPos.z += (float)flyDirInSvr.y * firstPosDis;
						// Height rises in step with the jump: flyHeightSpeed times the time the
						// horizontal distance takes at flySpd.
						curPos.y += flyHeightSpeed * firstPosDis / conf.flySpd;
						
						bulletObjTrans.position = curPos;
					}
				}
			}
			else
			{
				// With no target, removal waits while the server still reports a valid position
				// more than 1 unit away (squared distance above 1).
				bool bPosValid =false;
				double height=0;
				var nextBulletPos = BattleLogicUtil.GetBulletPosition(unitNetID, conf.skillInstID, conf.uniqID, out bPosValid, out height);
				float dis =Mathf.Pow((float)nextBulletPos.x-curPos.x, 2) + Mathf.Pow((float)nextBulletPos.y-curPos.z, 2);
				if (bPosValid && dis > 1){//如果离得太远
					bExploded = false;// 需要继续表现
				}
			}
		}

		// The hit effect is placed at the bullet's current position and scaled through
		// SetHitEfxScale; later frames only run the trail countdown at the top of this method.
		if (bExploded)
		{
			if(!!bulletObj)LuaUtil.DisableMarkedObjects(bulletObj);
			
			//播放命中效果
			int idxHitEfx = 0;
			GameObject tempHitEffect = LuaUtil.CreateEffectByQuality(hitQuality, conf.hitEfx, 2f, out idxHitEfx);

			if (tempHitEffect != null)
			{
				tempHitEffect.transform.position = curPos;
				this.SetHitEfxScale(tempHitEffect);
			}

			U1Profile.EndSample();
			return;
		}

		bool bPosValidA = false;
		double heightA = 0;
		var nextBulletPosA = BattleLogicUtil.GetBulletPosition(unitNetID, conf.skillInstID, conf.uniqID, out bPosValidA, out heightA);
		
		// Assumes 0.1 s between server positions: at 0.05 s frames the bullet closes half the gap
		// each frame, and at 0.1 s or longer Lerp clamps and it snaps to the server point.
		float moveRatio = delta / 0.1f;
		if (bPosValidA)
		{
			// 平滑点
			curPos.x = Mathf.Lerp(curPos.x, (float)nextBulletPosA.x, moveRatio);
			curPos.z = Mathf.Lerp(curPos.z, (float)nextBulletPosA.y, moveRatio);
			if (flyHeightSpeed > 0)//如果有垂直速度，设置高度
			{
				// Server height is relative to the launch, so bulletShootPosition.y is added.
				curPos.y = Mathf.Lerp(curPos.y, (float)heightA+bulletShootPosition.y, moveRatio);
			}
		}

		bulletObjTrans.position = curPos;//计算最终表现位置，并设置
		U1Profile.EndSample();
	}
}

/// <summary>
/// Bullet built from child strands, each driven by a BezierController toward a target point
/// refreshed every frame.
/// </summary>
public class CurveBullet : BulletInst
{
	private int targetNetID;
	private Transform targetTrans;
	private Vector3 trackTargetPos;
	/// <summary>
	/// One countdown per child strand; the bullet counts as arrived once every entry has been
	/// removed.
	/// </summary>
	protected List<float> leftTimes = new List<float>();
	/// <summary>
	/// Displacement of the hit point from the target transform, added to the tracked position so
	/// the hit effect keeps that displacement as the target moves.
	/// </summary>
	Vector3 offset = Vector3.zero;

	public CurveBullet(int id) : base(id)
	{
		bulletType = BULLET_TYPE.CURVE;
	}

	public override void OnCreate(BulletConf conf)
	{
		base.OnCreate(conf);
		// Cleared so a pooled instance dropped in flight does not keep its strand timers.
		leftTimes.Clear();
	}

	protected override void InitBullet()
	{
		base.InitBullet();
		if (bulletObj == null)
			return;
		//根据目标ID查找代理

		// Cleared so a pooled instance does not track the previous shot's target.
		targetTrans = null;
		offset = Vector3.zero;
		GameObject unitProxy = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.targetInstID);
		if (unitProxy)
		{
			targetTrans = unitProxy.transform;
		}
		//#INFO 如果需要使用目标并且设置锚点。。获取线路
		BGCUCompCache su = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
		if (su!=null && su.CDataController != null )
		{
			var dc = su.CDataController;
			var uDesc = dc.unitCDesc;
			targetNetID = dc.netID;
			// The same anchor lookup as in OnCreate, repeated here so the aim point uses the
			// anchor's position when the load completes.
			if (BattleLogicUtil.UnitHasSimpleState (dc.netID, /*simple_state_sys_t.statedot_bejammed*/23))
			{
				int idx = 0;
				DeathDisplayUtil.unitAnchors.TryGetValue(((!string.IsNullOrEmpty(uDesc.hit_efx_anchor)) ? uDesc.hit_efx_anchor : "root"), out idx);
				Transform trans = dc.GetAnchorByIndex(idx);
				if (trans != null)
					conf.targetPos = trans.position;
			}
		}

		trackTargetPos = conf.targetPos;
		// Method 36 keeps the fixed conf.targetPos; any other method with a found target tracks
		// the target transform plus offset.
		if (null != targetTrans && conf.mSkillStageMethod != 36/*SKILL_STAGE_METHOD.METHOD_BULLET_POS*/)
		{
			trackTargetPos = targetTrans.position;
			offset = conf.targetPos - targetTrans.position;
		}
		GameObject target = U1G.s_objIDMgr.GetObjectByInstanceID(conf.targetInstID);
		if (target != null)
		{
			LuaUtil.SetTargetForBezierController(this.bulletObj, target.transform, conf.targetPos);
			
		}
		// Strand i gets leftTime + 0.01*i; for example, leftTime 1.3 with three children gives
		// 1.3, 1.31 and 1.32, so the strands arrive one after another.
		float tempMax = leftTime;
		int i = 0;

		for (i = 0; i < bulletObj.transform.childCount; i++)
		{
			leftTimes.Add(tempMax);	
			Transform child = this.bulletObjTrans.GetChild(i);
			BezierController bezierController = child.GetComponent<BezierController>();
			if (bezierController != null)
			{
				bezierController.totalTime = tempMax;
			}
			//后一个子弹的的曲线时间递增
			tempMax += 0.01f;
		}

	}

	public override void OnUpdate(float delta)
	{

		if (UpdateAsyncLoad())
			return;
		
		U1Profile.BeginSample("CurveBullet.OnUpdate");

		// An entry is removed only on the frame after it reaches zero; iterating backward keeps
		// indices valid across RemoveAt.
		var count = leftTimes.Count;
		for (int index = count - 1; index >= 0; index--)
		{
			if (leftTimes[index] <= 0)
			{
				leftTimes.RemoveAt(index);
			}
			else
			{
				leftTimes[index] -= delta;
			}
		}
		BGCUCompCache su = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
		if (su!=null && su.CDataController != null )
		{
			var dc = su.CDataController;
			//死亡停止发射
			if (BattleLogicUtil.GetUnitAttr(dc.netID, 1/*ind_t.ind_hp*/) <= 0)
			{
				LuaUtil.RecycleRes(bulletObj);
				isActive = false;
				U1Profile.EndSample();
				return;
			}
		}

		// Unlike the base class, the trail countdown runs on the same frame the hit effect spawns,
		// as well as on every later frame.
		if (leftTimes.Count <= 0)
		{
			//发射粒子结束，运行到目标位置后，销毁
			if (!bExploded)
			{
				su = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
				if (su!=null)
				{
					var dc = su.CDataController;
					if (dc != null)
					{
						var uDesc = dc.unitCDesc;
						if (BattleLogicUtil.UnitHasSimpleState (dc.netID, /*simple_state_sys_t.statedot_bejammed*/23) &&
							uDesc.hit_efx != string.Empty)
						{
							float dur = Mathf.Max(uDesc.hit_efx_duration, 1f);
							int idx = 0;
							DeathDisplayUtil.unitAnchors.TryGetValue(((!string.IsNullOrEmpty(uDesc.hit_efx_anchor)) ? uDesc.hit_efx_anchor : "root"), out idx);
							// This is the base class's anchored hit-effect path, except that the
							// third flag passed to PackEfxAnchorAttr is false here.
							int abits = DeathDisplayUtil.PackEfxAnchorAttr (true, true, false, true, false);
							int newKey = 0;
							GameObject hitEfx = LuaUtil.AsyncLoaderCreateEffectByQuality( hitQuality, uDesc.hit_efx, dur, out newKey);
							if( hitEfx)
							{
								su.CEffectController.OnAddEfxToAnchor(newKey, idx, dur, abits);
							}
						}
						else
						{
							int hitEfxKey = 0;
							GameObject hitEfx = LuaUtil.AsyncLoaderCreateEffectByQuality( hitQuality, conf.hitEfx, 2f, out hitEfxKey);
							if (hitEfx != null)
								hitEfx.transform.position = trackTargetPos + offset;
						}
					}
				}
				else
				{
					int hitEfxKey = 0;
					GameObject hitEfx = LuaUtil.AsyncLoaderCreateEffectByQuality( hitQuality, conf.hitEfx, 2f, out hitEfxKey);
					if (hitEfx != null)
						hitEfx.transform.position = trackTargetPos + offset;
				}
				bExploded = true;

				if(!!bulletObj)LuaUtil.DisableMarkedObjects(bulletObj);
			}

			//表现销毁子弹
			trailDisapearDelay -= delta;
			if (trailDisapearDelay <= 0)
			{
				LuaUtil.RecycleRes(this.bulletObj);
				isActive = false;
			}
		}
		else
		{
			// The tracked point follows the target unless it has simple state 4 or the method is
			// 36; the controllers get the point without offset.
			if (!BattleLogicUtil.UnitHasSimpleState(targetNetID, 4/*simple_state_sys_t.statedot_isdead*/) && null != targetTrans  && conf.mSkillStageMethod != 36/*SKILL_STAGE_METHOD.METHOD_BULLET_POS*/)
			{
				trackTargetPos = targetTrans.position;
			}
			LuaUtil.SetTargetPosForBezierController(this.bulletObj, trackTargetPos);
		}

		U1Profile.EndSample();

	}
}

/// <summary>
/// Replaces base OnCreate and InitBullet entirely and moves by interpolating from startPos toward
/// the target's current position.
/// </summary>
public class TrackBulletInst : BulletInst
{
	private int targetNetID;
	private Transform targetTrans;
	private Vector3 trackTargetPos;
	Vector3 offset = Vector3.zero;

	public TrackBulletInst(int id) : base(id)
	{
		this.id = id;
		bulletType = BULLET_TYPE.TRACK;
	}

	/// <summary>
	/// Terrain height is always added here regardless of uniqID, and the target transform and
	/// offset are captured before the load starts.
	/// </summary>
	public override void OnCreate(BulletConf _conf)
	{
		this.bulletQuality = _conf.bulletEffectLevel;
		this.hitQuality = _conf.hitEffectLevel;
		this.conf = _conf;
		conf.targetPos.y += LuaUtil.TerrainSampleHeight(conf.targetPos);

		//根据目标ID查找代理
		
		// Cleared so a pooled instance does not home on the previous shot's target.
		targetTrans = null;
		offset = Vector3.zero;
		GameObject unitProxy = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.targetInstID);
		if (unitProxy)
		{
			targetTrans = unitProxy.transform;
		}
		//		#INFO 如果需要使用目标并且设置锚点。。获取线路
		BGCUCompCache su = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
		if (su!=null && su.CDataController != null )
		{
			var dc = su.CDataController;
			var uDesc = dc.unitCDesc;
			targetNetID = dc.netID;
			if (BattleLogicUtil.UnitHasSimpleState (dc.netID, /*simple_state_sys_t.statedot_bejammed*/23))
			{
				int idx = 0;
				DeathDisplayUtil.unitAnchors.TryGetValue(((!string.IsNullOrEmpty(uDesc.hit_efx_anchor)) ? uDesc.hit_efx_anchor : "root"), out idx);
				Transform trans = dc.GetAnchorByIndex(idx);
				if (trans != null)
					conf.targetPos = trans.position;
			}
		}
		
		trackTargetPos = conf.targetPos;
		// Tracking here does not depend on mSkillStageMethod.
		if (null != targetTrans)
		{
			trackTargetPos = targetTrans.position;
			offset = conf.targetPos - targetTrans.position;
		}
		isActive = true;
		this.asyncRequest = LuaUtil.AsyncCreateEffectByQuality(bulletQuality, conf.bulletEfx);
	}

	/// <summary>
	/// Flight time uses horizontal distance rounded up to 0.1 s; flySpd is left unchanged because
	/// position comes from interpolation, not speed.
	/// </summary>
	protected override void InitBullet()
	{
		if (bulletObj == null)
		{
			isValidInst = false;
			return;
		}
		isValidInst = true;
		this.bulletObjTrans = this.bulletObj.transform;
		trailDisapearDelay = LuaUtil.GetEfxDisapearDelay(bulletObj);
		GameObject atker = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(conf.atkerInstID);
		if (atker!=null){
			bulletObjTrans.localScale = atker.transform.localScale;
			LuaUtil.ScaleParticleByParent(bulletObj);
		}
		bExploded = false;
		flyDir = conf.targetPos - conf.startPos;
		float distance = Mathf.Sqrt(flyDir.x * flyDir.x + flyDir.z * flyDir.z);
		leftTime = distance / conf.flySpd;
		leftTime = Mathf.Ceil(leftTime / 0.1f) * 0.1f;
		totalFlyTime = leftTime;
		//初始化fly朝向
		this.bulletObjTrans.position = conf.startPos;
		bulletObjTrans.LookAt(conf.targetPos);
	}

	public override void OnUpdate(float delta)
	{
		if (UpdateAsyncLoad())
			return;
		if (!isValidInst)
			return;
		leftTime -= delta;
		if (leftTime <= 0)
		{
			if (!bExploded)
			{
				BGCUCompCache su = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(conf.targetInstID);
				if (su!=null)
				{
					var dc = su.CDataController;
					if (dc != null)
					{
						var uDesc = dc.unitCDesc;
						if (BattleLogicUtil.UnitHasSimpleState (dc.netID, /*simple_state_sys_t.statedot_bejammed*/23) &&
							uDesc.hit_efx != string.Empty)
						{
							float dur = Mathf.Max(uDesc.hit_efx_duration, 1f);
							int idx = 0;
							DeathDisplayUtil.unitAnchors.TryGetValue(((!string.IsNullOrEmpty(uDesc.hit_efx_anchor)) ? uDesc.hit_efx_anchor : "root"), out idx);
							int abits = DeathDisplayUtil.PackEfxAnchorAttr (true, true, true, true, false);
							int newKey = 0;
							GameObject hitEfx = LuaUtil.AsyncLoaderCreateEffectByQuality( hitQuality, uDesc.hit_efx, dur, out newKey);
							if( hitEfx)
							{
								su.CEffectController.OnAddEfxToAnchor(newKey, idx, dur, abits);
							}
						}
						else
						{
							int hitEfxKey = 0;
							GameObject hitEfx = LuaUtil.AsyncLoaderCreateEffectByQuality( hitQuality, conf.hitEfx, 2f, out hitEfxKey);
							if (hitEfx != null)
								hitEfx.transform.position = trackTargetPos+offset;
						}
					}
				}
				else
				{
					int hitEfxKey = 0;
					GameObject hitEfx = LuaUtil.AsyncLoaderCreateEffectByQuality( hitQuality, conf.hitEfx, 2f, out hitEfxKey);
					if (hitEfx != null)
						hitEfx.transform.position = trackTargetPos+offset;
				}

				bExploded = true;
				if(!!bulletObj)LuaUtil.DisableMarkedObjects(bulletObj);

			}
			else
			{
				trailDisapearDelay -= delta;
				if (trailDisapearDelay <= 0)
				{
					LuaUtil.RecycleRes(this.bulletObj);
					isActive = false;
				}
			}
		}
		else
		{
			if (!BattleLogicUtil.UnitHasSimpleState(targetNetID, 4/* simple_state_sys_t.statedot_isdead*/) && null != targetTrans)
			{
				trackTargetPos = targetTrans.position; // update position early stop
			}
			Vector3 targetPosNow = trackTargetPos + offset;
			// For example, totalFlyTime 1.3 with leftTime 0.39 places the bullet 70% of the way to
			// the target's current point, so the path bends as the target moves.
			curPos = Vector3.Lerp(conf.startPos, targetPosNow, (totalFlyTime - leftTime) / totalFlyTime);
			this.bulletObjTrans.position = curPos;
		}
	}

	public virtual void OnDestroy()
	{

	}
}

public class TruntBulletInst : BulletInst
{
	/// <summary>
	/// Fraction of totalFlyTime spent on the Bezier leg; the first 20% is straight flight.
	/// </summary>
	private const float CURVE_FLY_TIME = 0.8f;

	/// <summary>
	/// Built when the straight leg ends; OnCreate resets it to null.
	/// </summary>
	public Bezier bezier;

	public TruntBulletInst(int id):base(id)
	{
		bulletType = BULLET_TYPE.TAUNT;
	}

	/// <summary>
	/// When the target object exists, curves from the bullet via conf.targetPos to the target's
	/// present position and then moves conf.targetPos there; otherwise every later control point is
	/// conf.targetPos.
	/// </summary>
	public void CreateBezier()
	{
		GameObject target = U1G.s_objIDMgr.GetObjectByInstanceID(conf.targetInstID);
		if (target != null)
		{
			Vector3 targetPos = target.transform.position;
			bezier = new Bezier(bulletObjTrans.position, conf.targetPos, conf.targetPos, targetPos, AnimationCurve.Linear(0, 1, 1, 1));
			conf.targetPos = targetPos;
		}
		else
		{
			bezier = new Bezier(bulletObjTrans.position, conf.targetPos, conf.targetPos, conf.targetPos, AnimationCurve.Linear(0, 1, 1, 1));
		}
	}

	public override void OnUpdate(float delta)
	{
		if (UpdateAsyncLoad())
			return;
		if (!isValidInst)
			return;

		// Example: with totalFlyTime 1.0, base.OnUpdate flies straight until leftTime reaches 0.8
		// and the curve is built on that frame. The curve is then sampled for the remaining 0.8 s,
		// and at zero base.OnUpdate handles the hit and the trail.
		if (leftTime > CURVE_FLY_TIME*totalFlyTime)
		{
			base.OnUpdate(delta);

			if (leftTime <= CURVE_FLY_TIME * totalFlyTime)
			{
				CreateBezier();
			}
		}
		else if (leftTime > 0)
		{
			// ratio runs from 0 at the start of the curve leg toward 1; leftTime drops after
			// sampling, so the last sample stays slightly below 1.
			float ratio = 1 - leftTime / (totalFlyTime * CURVE_FLY_TIME);

			curPos = bezier.GetPointAtTime(ratio); ;
			bulletObjTrans.position = curPos;

			leftTime -= delta;
		}
		else
		{
			base.OnUpdate(delta);
		}
	}

	public override void OnCreate(BulletConf _conf)
	{
		base.OnCreate(_conf);
		bezier = null;
	}

	public override void OnDestroy()
	{

	}
}
