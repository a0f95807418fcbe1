/*
 * Shows and removes the visual effects of buffs on one unit. OnBuffAdd either handles a buff at
 * once or queues it in addBuff. OnBuffAddImpl picks a description and a display type, and
 * CreateBuffEfx starts an async load recorded in asyncLoadEfxs, while effects with a delay wait in
 * buffEfxsToBeShow. OnUpdate drives all queues each frame, and finished loads go through
 * InitBuffEfx into buffEfxs, keyed by buff instance index. OnBuffRemove moves an instance's
 * effects into efxsToBeRemove with a fade delay and drops its pending entries, and OnUpdate later
 * recycles them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class BGCUBuffDisplay : BGCUCompElement
{
    /// <summary>
    /// A buff effect whose description has a positive delay; OnUpdate counts delayTime down and
    /// then passes the rest of the fields to CreateBuffEfx.
    /// </summary>
    public class ShowEfxOne
    {
        public int buffID = 0;
        public CSCBuffCEfxDesc efx = null;
        public float delayTime = 0.0f;
        public int buffInstIdx = 0;
        public float scaleRatio = 1.0f;
        public int quality = 0;
        public int buffSkinID = 0;
    }

    /// <summary>
    /// An effect of a removed instance that OnUpdate recycles once delayTime drops to zero. The
    /// delay comes from the effect's disappear delay or from an end animation length.
    /// </summary>
    public class RemoveEfxOne
    {
        public GameObject efx = null;
        public double delayTime = 0.0f;
    }

    /// <summary>
    /// What buffEfxs keeps per shown instance: the buff id that HasBuff and GetBuffLayer match, the
    /// skin id used on removal, and the created objects.
    /// </summary>
    public class BuffOne
    {
        public int buffID = 0;
        public List<GameObject> efxs = null;
        public int buffSkinID = 0;
    }

    /// <summary>
    /// A buff add queued by OnBuffAdd because its addDelay was at least 0.01 seconds; OnUpdate
    /// replays it through OnBuffAddImpl.
    /// </summary>
    public class AddBuffOne
    {
        public int buffID = 0;
        public int buffInstIdx = 0;
        public int quality = 0;
        public int caster = 0;
        public float exitTime = 0.0f;
        public float addDelay = 0.0f;
        public int buffSkinID = 0;
    }

    /// <summary>
    /// Everything InitBuffEfx needs once asyncRequest finishes, captured by CreateBuffEfx when the
    /// load starts.
    /// </summary>
    public class BuffEfxInfo
    {
        public int buffID;
        public int buffInstIdx;
        public float scaleRatio;
        public int buffSkinID;
        public float duration;
        public int anchorIdx;
        public CSCBuffCEfxDesc efxDesc;
        /// <summary>
        /// Flag bits built by PackEfxAnchorAttr.
        /// </summary>
        public int packedAnchorParam;
		public AsyncPoolCreateObjectRequest asyncRequest;
    };

    /// <summary>
    /// Cached by the BguData getter on first use.
    /// </summary>
    BGCUDataController bguData = null;

    /// <summary>
    /// Shown buff instances keyed by buffInstIdx; several effects of one instance share one entry.
    /// </summary>
    public Dictionary<int, BuffOne> buffEfxs = new Dictionary<int, BuffOne>();
    public List<ShowEfxOne> buffEfxsToBeShow = new List<ShowEfxOne>();
    public List<RemoveEfxOne> efxsToBeRemove = new List<RemoveEfxOne>();

    public List<AddBuffOne> addBuff = new List<AddBuffOne>();

    /// <summary>
    /// Effects whose async creation is in flight; UpdateAsyncLoad polls and drains this list.
    /// </summary>
    List<BuffEfxInfo> asyncLoadEfxs = new List<BuffEfxInfo>();

    public BGCUBuffDisplay(BGCUCompCache compCache)
        : base(compCache)
    {
    }

    /// <summary>
    /// Reads the data controller from compCache on first access and reuses it afterwards.
    /// </summary>
    private BGCUDataController BguData
    {
        get
        {
            if (bguData == null)
            {
                bguData = compCache.CDataController;
            }
            return bguData;
        }
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    /// <summary>
    /// 销毁
    /// </summary>
    public override void OnDisable()
    {
		// Pool-destroys every effect of each shown instance after 0.1 seconds, then empties all
		// queues so nothing pending appears if the component runs again.
		foreach (var pair in buffEfxs)
        {
            List<GameObject> grp = pair.Value.efxs;
            for (int i = 0; i < grp.Count; ++i)
            {
                BGObjectPoolManager.Instance.Destroy(grp[i], 0.1f);
            }
        }
        buffEfxs.Clear();

        // 这里要用BGObjectPoolManager.Instance.Destroy, LuaUtil.RecycleRes 可重入
        for (int i = 0; i < efxsToBeRemove.Count; ++i)
        {
            if (efxsToBeRemove[i].efx != null)
            {
                BGObjectPoolManager.Instance.Destroy(efxsToBeRemove[i].efx, 0.1f); 
            }
        }
        efxsToBeRemove.Clear();

        addBuff.Clear();
        asyncLoadEfxs.Clear();
        buffEfxsToBeShow.Clear();


    }

    /// <summary>
    /// 更新
    /// </summary>
    public override void OnUpdate()
    {
        // Loads that finished since the last frame are attached before the timers run. Effects
        // created by the loops below start new requests, which are polled on the next frame.
        UpdateAsyncLoad();

        float deltaTime = Time.deltaTime;


        // Each of these loops advances i only when it keeps the item, because RemoveAt shifts the
        // next item into slot i. Example: an addDelay of 0.05 at 0.02 s per frame reaches -0.01 on
        // the third frame and is applied then.
        for (int i = 0; i < addBuff.Count; )
        {
            AddBuffOne item = addBuff[i];
            item.addDelay -= deltaTime;
            if (item.addDelay <= 0.0f)
            {
                OnBuffAddImpl(item.buffID, item.buffInstIdx, item.quality, item.caster, item.exitTime, item.buffSkinID);

                addBuff.RemoveAt(i);
            }
            else
                ++i;
        }


        for (int i = 0; i < efxsToBeRemove.Count;)
        {
            RemoveEfxOne efx = efxsToBeRemove[i];
            efx.delayTime -= deltaTime;
            if (efx.delayTime <= 0.0)
            {
                // Expired effects go back through LuaUtil.RecycleRes rather than the pool destroy
                // used on disable.
                LuaUtil.RecycleRes(efx.efx);

                efxsToBeRemove.RemoveAt(i);
            }
            else
            {
                ++i;
            }
        }

        // Delayed buff effects created here use the scale, quality and skin captured when the buff
        // was added.
        for (int i = 0; i < buffEfxsToBeShow.Count;)
        {
            ShowEfxOne item = buffEfxsToBeShow[i];
            item.delayTime -= deltaTime;
            if (item.delayTime <= 0.0f)
            {
                CreateBuffEfx(item.buffID, item.efx, item.buffInstIdx, item.scaleRatio,item.quality, item.buffSkinID);

                buffEfxsToBeShow.RemoveAt(i);
            }
            else
                ++i;
        }
    }

    /// <summary>
    /// 创建Buff特效
    /// </summary>
    /// <param name="buffID"></param>
    /// <param name="efxDesc"></param>
    /// <param name="buffInstIdx"></param>
    /// <param name="scaleRatio"></param>
    void CreateBuffEfx(int buffID, CSCBuffCEfxDesc efxDesc, int buffInstIdx, float scaleRatio, int quality,  int buffSkinID)
    {
        // With multiSameBuff off, an instance that already has an effect in buffEfxs gets no more.
        // Effects that are still loading are not counted.
        if (!BGResCacheManager.Instance.multiSameBuff && buffEfxs != null)
        {
            if (buffEfxs.ContainsKey(buffInstIdx))
            {
                return;
            }
        }
        // New effects are refused once more than limitedBuffSameTime instances are shown; the
        // count is of instances, not of effects.
        if (buffEfxs.Count > BGResCacheManager.Instance.limitedBuffSameTime)
        {
            return;
        }

        string efx = efxDesc.prefab_name;
        bool sameScale = true;
        // A ratio within Mathf.Epsilon of 1 counts as same-scale, and sameScale goes into the
        // scale flag of the packed value.
        if (Mathf.Abs(scaleRatio - 1.0f) > Mathf.Epsilon)
        {
            sameScale = false;
        }

        int anchorIndex = 0;
        // Linear search for the description's anchor name; if none matches, index 0 is kept.
        for (int i = 0; i < U1ConstDefine.U1UnitAnchors.Length; ++i)
        {
            if (U1ConstDefine.U1UnitAnchors[i] == efxDesc.anchor)
            {
                anchorIndex = i;
                break;
            }
        }

        // not follow
        bool follow = true;
        // A not_follow_anchor value of 1 is the only one that turns following off.
        if (efxDesc.not_follow_anchor == 1)
        {
            follow = false;
        }
        bool rotation = true;
        // Default lifetime handed to the anchor when the effect is attached; only the death branch
        // changes it.
        float duration = 3.0f;

        // Example: follow, rotation and same scale give 0x01 + 0x02 + 0x04 = 7.
        int packedAnchorParam = PackEfxAnchorAttr(follow, rotation, sameScale, false);

        BGCUDataController ui = compCache.CDataController;
        CSCUnitCDesc unitCDesc = ui.unitCDesc;
        bool dead = ui.BUHasSimpleState((int)U1ConstDefine.BUState.Dead);

        // death
        if (efxDesc.is_hit_efx > 0 && dead && 
            unitCDesc.hit_efx != string.Empty)
        {
            // On a dead unit, a hit effect is swapped for the unit's own hit effect, provided the
            // unit names one.
            efx = unitCDesc.hit_efx;

            // The duration is at least one second, so a configured 0.4 becomes 1.
            duration = Mathf.Max(unitCDesc.hit_efx_duration, 1);

            string hitAnchor = unitCDesc.hit_efx_anchor;
            if (hitAnchor == null || hitAnchor.Length == 0)
                hitAnchor = "root";

            // An unknown anchor name leaves anchorIndex at 0, because TryGetValue writes the
            // default value on failure.
            DeathDisplayUtil.unitAnchors.TryGetValue(hitAnchor, out anchorIndex);

            // Follow, rotation and dead without scale give 0x01 + 0x02 + 0x08 = 11.
            packedAnchorParam = PackEfxAnchorAttr(true, 
                true, false, true);
        }
        
		// The object is not available yet; the request is stored with the placement data, and
		// UpdateAsyncLoad finishes the work.
		AsyncPoolCreateObjectRequest asyncRequest = LuaUtil.AsyncCreateEffectByQuality(quality, efx, -1.0f);             
                    
		BuffEfxInfo info = new BuffEfxInfo();
		info.buffID = buffID;
		info.efxDesc = efxDesc;
		info.duration = duration;
		info.buffInstIdx = buffInstIdx;
		info.anchorIdx = anchorIndex;
		info.scaleRatio = scaleRatio;
		info.buffSkinID = buffSkinID;       
		info.asyncRequest = asyncRequest;
		info.packedAnchorParam = packedAnchorParam;

		asyncLoadEfxs.Add(info);
    }

	public void UpdateAsyncLoad()
	{
		// Walks backwards so that RemoveAt does not skip the entry after a removed one.
		for (int i = asyncLoadEfxs.Count - 1; i >= 0; --i)
		{
			BuffEfxInfo info = asyncLoadEfxs[i];
			// A request that could not be created is dropped without an effect.
			if (info.asyncRequest == null)
			{
				asyncLoadEfxs.RemoveAt(i);
			}
			else
			{
				// Update returning false is treated as finished. The object may still be null,
				// which InitBuffEfx ignores.
				if (!info.asyncRequest.Update())
				{
					GameObject efx = info.asyncRequest.GetObject() as GameObject;
					InitBuffEfx(info, efx);
					asyncLoadEfxs.RemoveAt(i);
				}
			}		       
		}
	}

	public void InitBuffEfx(BuffEfxInfo info, GameObject efx)
	{		
        if (efx == null)
            return;

        // Effects of the same instance go into one list, so removing the instance takes them all.
        if (buffEfxs.ContainsKey(info.buffInstIdx))
        {
            buffEfxs[info.buffInstIdx].efxs.Add(efx);
        }
        else
        {
            BuffOne buffInst = new BuffOne();
            buffInst.buffID = info.buffID;
            buffInst.buffSkinID = info.buffSkinID;
            buffInst.efxs = new List<GameObject>();
            buffInst.efxs.Add(efx);
            buffEfxs[info.buffInstIdx] = buffInst;
        }
        // 限制唯一 
        LuaUnitUtil.OnAddEfxToAnchor(gameObject.GetInstanceID(), efx.GetInstanceID(), info.anchorIdx, info.duration, info.packedAnchorParam,
                                    true, -1);
        
        // When SCALE is not set in the packed value, the object and its particles are resized to
        // scaleRatio on every axis.
        bool BeScale = LuaUtil.ParseBoolAttr(info.packedAnchorParam, U1AETABoolAttr.SCALE);
        if (!BeScale)
        {
            LuaUtil.GObjSetScale(efx, info.scaleRatio, info.scaleRatio, info.scaleRatio);
            LuaUtil.ParticleScale(efx, info.scaleRatio);
        }

        // UI effects render through the scene's UI camera, but only when both the canvas and the
        // camera exist.
        if (info.efxDesc.ui_efx == 1)
        {
            Canvas canvas = efx.GetComponent<Canvas>();
            if (canvas != null)
            {
                GameObject sceneCam = U1SceneObjs.UICamera;
                if (sceneCam != null)
                {
                    canvas.worldCamera = sceneCam.GetComponent<Camera>();
                }
            }
        }

        // Effects that carry EfxPosFix track this unit's transform.
        EfxPosFix fix = efx.GetComponent<EfxPosFix>();
        if (fix != null)
        {
            fix.SetTarget(transform);
        }
       
	}

    /// <summary>
    /// 获取Buff层数
    /// </summary>
    /// <param name="buffID"></param>
    /// <returns></returns>
    public int GetBuffLayer(int buffID)
    {
        // Counts instances, not effect objects: two instances of buff 5 holding three effects each
        // give 2. Only shown instances count; ones still loading or delayed do not.
        int num = 0;

        foreach (var pair in buffEfxs)
        {
            if (buffEfxs[pair.Key].buffID == buffID)
            {
                num++;
            }
        }

        return num;
    }

    /// <summary>
    /// 是否拥有Buff
    /// </summary>
    /// <param name="buffID"></param>
    /// <returns></returns>
    public bool HasBuff(int buffID)
    {
        // Stops at the first shown instance with this buff id; pending loads are not seen.
        bool flag = false;

        foreach (var pair in buffEfxs)
        {
            if (buffEfxs[pair.Key].buffID == buffID)
            {
                flag = true;
                break;
            }
        }

        return flag;
    }

    /// <summary>
    /// Buff被添加,消息会被延迟addDelay秒处理
    /// </summary>
    /// <param name="buffID"></param>
    /// <param name="buffInstIdx"></param>
    /// <param name="quality"></param>
    /// <param name="caster"></param>
    /// <param name="exitTime"></param>
    /// <param name="addDelay"></param>
    public void OnBuffAdd(int buffID, int buffInstIdx, int quality, int caster, float exitTime, float addDelay = 0.0f, 
        int buffSkinID = 0)
    {
        // Delays under 0.01 seconds are handled at once; longer ones wait in addBuff until
        // OnUpdate counts them down.
        if (addDelay < 0.01f)
        {
            OnBuffAddImpl(buffID, buffInstIdx, quality, caster, exitTime, buffSkinID);
        }
        else
        {
            AddBuffOne one = new AddBuffOne();
            one.buffID = buffID;
            one.buffInstIdx = buffInstIdx;
            one.quality = quality;
            one.caster = caster;
            one.exitTime = exitTime;
            one.addDelay = addDelay;
            one.buffSkinID = buffSkinID;

            addBuff.Add(one);
        }
    }

    void OnBuffAddImpl(int buffID, int buffInstIdx, int quality, int caster, float exitTime, 
        int buffSkinID)
    {
        // A skin description, when one exists for buffSkinID, replaces the base one for every
        // display choice below.
        CSCBuffCDesc buffCDesc = CSCGameDB.GetInstance().GetBuffCDesc(buffID);
        CSCBuffCDesc buffSkinCDesc = CSCGameDB.GetInstance().GetBuffCDesc(buffSkinID);
        if (buffSkinCDesc != null)
        {
            buffCDesc = buffSkinCDesc;
        }

        if (buffCDesc == null)
            return;

        // A buff id that is already shown blocks another instance of it, even under a different
        // instance index.
        if (HasBuff(buffID))
            return;

        // Buffs marked as influenced by effect quality always load at quality 1.
        if (buffCDesc.is_influence_by_effect_quality > 0)
        {
            quality = 1;
        }

        // Base effects are spawned at once in world space and skip the scaling and the delays
        // below.
        if (buffCDesc.disp_type == (int)U1ConstDefine.BUBuffDispType.Base)
        {
            OnBuffOPBase(buffInstIdx, buffCDesc, quality, exitTime);
            return;
        }

        if (buffCDesc.disp_type == (int)U1ConstDefine.BUBuffDispType.UnitEffect)
        {
            // disp_param1 is converted to an int and used as the unit effect description id. No
            // return follows, so the buff's own effects are created as well.
            OnBuffOPUnitEffect((int)System.Convert.ToInt32(buffCDesc.disp_param1), buffCDesc, quality, false, exitTime);
        }
        else if (buffCDesc.disp_type == (int)U1ConstDefine.BUBuffDispType.CastLineEffect)
        {
            OnBuffOPCasterLine(buffInstIdx, buffCDesc, quality, caster, exitTime);
            return;
        }

        /// 根据怪物的大小调整特效的大小
        float buffScale = 1.0f;
        // Example: visualRadius 2 with scale 1.5 gives 2 × 0.7 × 1.5 = 2.1; with neither option
        // set, the ratio stays 1.
        if (buffCDesc.is_scale_with_parent > 0)
        {
            buffScale = BguData.visualRadius * 0.7f;
        }

        if (buffCDesc.scale != 0.0f)
        {
            buffScale *= buffCDesc.scale;
        }

        for (int i = 0; i < buffCDesc.efxs.Length; ++i)
        {
            CSCBuffCEfxDesc efx = buffCDesc.efxs[i];
            if (efx == null)
                continue;

            // Each effect with a positive delay is queued. The base buffID, not the skin id, is
            // stored, so HasBuff keeps matching the base id.
            if (efx.delay <= 0)
            {
                CreateBuffEfx(buffID, efx, buffInstIdx, buffScale, quality, buffSkinID);
            } 
            else
            {
                ShowEfxOne showEfxOne = new ShowEfxOne();
                showEfxOne.buffID = buffID;
                showEfxOne.efx = efx;
                showEfxOne.delayTime = efx.delay;
                showEfxOne.buffInstIdx = buffInstIdx;
                showEfxOne.scaleRatio = buffScale;
                showEfxOne.quality = quality;
                showEfxOne.buffSkinID = buffSkinID;
                buffEfxsToBeShow.Add(showEfxOne);
            }            
        }
    }

    /// <summary>
    /// Buff被移除
    /// </summary>
    /// <param name="buffID"></param>
    /// <param name="buffInstIdx"></param>
    public void OnBuffRemove(int buffID, int buffInstIdx, int quality)
    {
        int tempId = buffID;
        int tempSkinId = 0;
        // A shown instance gives its own buff and skin ids below.
        CSCBuffCDesc buffCDesc = CSCGameDB.GetInstance().GetBuffCDesc(tempId);
        CSCBuffCDesc buffSkinCDesc = null;

        if (buffEfxs.ContainsKey(buffInstIdx))
		{
			tempId = buffEfxs[buffInstIdx].buffID;
            tempSkinId = buffEfxs[buffInstIdx].buffSkinID;
            buffCDesc = CSCGameDB.GetInstance().GetBuffCDesc(tempId);
            buffSkinCDesc = CSCGameDB.GetInstance().GetBuffCDesc(tempSkinId);

			List<GameObject> grp = buffEfxs[buffInstIdx].efxs;
			for (int i = 0; i < grp.Count; ++i)
			{
			    // Each effect's removal delay starts from that effect's own disappear delay.
			    double efxTime = LuaUtil.GetEfxDisapearDelay(grp[i]);

			    // 特效里的动画设置成了一个特定的结束动画
			    if (grp[i] != null)
			    {
			        // This check uses the base description looked up from the record's buff id;
			        // the skin override is applied only after the loop.
			        if (buffCDesc != null && buffCDesc.disp_type == (int) U1ConstDefine.BUBuffDispType.EndAnimation)
			        {
			            var ani = grp[i].transform.GetComponent<Animator>();
			            if (ani != null)
			            {
			                // An effect with an Animator plays its End trigger and is kept for
			                // disp_param1 seconds instead.
			                ani.SetTrigger("End");
			                efxTime = buffCDesc.disp_param1;
			            }
			        }
			    }

				RemoveEfxOne one = new RemoveEfxOne();
				one.delayTime = efxTime;
				one.efx = grp[i];
                // The trail stops at once, while the object itself waits out its delay.
                LuaUtil.StopTrailEffect(grp[i]);
				efxsToBeRemove.Add(one);
			}
			// Dropping the entry now lets HasBuff accept the same buff again before the old
			// effects finish fading.
			buffEfxs.Remove(buffInstIdx);
		}
        else
        {
            // An instance still loading or delayed gives its skin id from its pending entry.
            BuffEfxInfo loading = asyncLoadEfxs.Find(e => e.buffInstIdx == buffInstIdx);
            ShowEfxOne delayed = buffEfxsToBeShow.Find(e => e.buffInstIdx == buffInstIdx);
            // A loading entry wins over a delayed one; with neither, the skin id stays 0.
            if (loading != null)
                tempSkinId = loading.buffSkinID;
            else if (delayed != null)
                tempSkinId = delayed.buffSkinID;
            buffSkinCDesc = CSCGameDB.GetInstance().GetBuffCDesc(tempSkinId);
        }
        // Pending loads, delayed shows and delayed adds of this instance are discarded, so an
        // effect removed before it appeared never shows.
        asyncLoadEfxs.RemoveAll(e => e.buffInstIdx == buffInstIdx);
        buffEfxsToBeShow.RemoveAll(e => e.buffInstIdx == buffInstIdx);
        addBuff.RemoveAll(e => e.buffInstIdx == buffInstIdx);

        if (buffSkinCDesc != null)
        {
            buffCDesc = buffSkinCDesc;
        }

        if (buffCDesc == null)
            return;

        // This undoes the body effect started on add.
        if (buffCDesc.disp_type == (int)U1ConstDefine.BUBuffDispType.UnitEffect)
        {
            OnBuffOPUnitEffect(System.Convert.ToInt32(buffCDesc.disp_param1), buffCDesc, quality, true, -1.0f);
        }
    }

    /// <summary>
    /// Packs the four flags into bits: 0x01 follow, 0x02 rotation, 0x04 scale and 0x08 dead. All
    /// four together give 15.
    /// </summary>
    int PackEfxAnchorAttr(
        bool follow, bool rotation, bool scale, bool dead)
    {
        int result = 0;
        if (follow)
            result += 0x01;
        if (rotation)
            result += 0x02;
        if (scale)
            result += 0x04;
        if (dead)
            result += 0x08;
        return result;
    }

    void OnBuffOPBase(int buffInstIdx, CSCBuffCDesc buffCDesc, int quality, float exitTime)
    {
        // Only efxs is filled; buffID and buffSkinID keep their default 0 in this record.
        BuffOne buff = new BuffOne();
        buff.efxs = new List<GameObject>();

        for (int i = 0; i < buffCDesc.efxs.Length; ++i)
        {
            CSCBuffCEfxDesc efx = buffCDesc.efxs[i];
            if (efx == null)
                continue;
            string efxName = efx.prefab_name;
            float efxExitTime = exitTime;

            // The effect is placed at the unit's current transform unless the death branch below
            // finds an anchor.
            Vector3 pos = transform.position;
            Quaternion qua = transform.rotation;
            BGCUDataController ui = compCache.CDataController;
            CSCUnitCDesc unitCDesc = ui.unitCDesc;
            bool dead = ui.BUHasSimpleState((int)U1ConstDefine.BUState.Dead);

            // death
            if (efx.is_hit_efx > 0 && dead &&
                unitCDesc.hit_efx != string.Empty)
            {
                // Same hit-effect swap as in CreateBuffEfx, but the anchor supplies only a
                // position and rotation. A missing anchor transform keeps the unit's.
                efxName = unitCDesc.hit_efx;

                efxExitTime = Mathf.Max(unitCDesc.hit_efx_duration, 1);

                string hitAnchor = unitCDesc.hit_efx_anchor;
                if (hitAnchor == null || hitAnchor.Length == 0)
                    hitAnchor = "root";

                int anchorIndex = 0;
                DeathDisplayUtil.unitAnchors.TryGetValue(hitAnchor, out anchorIndex);
                Transform anchorT = ui.GetAnchorByIndex(anchorIndex);
                if (anchorT)
                {
                    pos = anchorT.position;
                    qua = anchorT.rotation;
                }
            }

            int t = 0;
            // Returns the object directly rather than a request; a null result skips this effect.
            GameObject efxObj = LuaUtil.AsyncLoaderCreateEffectByQuality(quality, efxName, efxExitTime, out t);
            if (efxObj == null)
                continue;

            buff.efxs.Add(efxObj);

            efxObj.transform.position = pos;

            // Rotation is copied only when inherit_rot is nonzero.
            if (efx.inherit_rot != 0)
                efxObj.transform.rotation = qua;
        }

        // Dictionary.Add throws if buffInstIdx is already in buffEfxs.
        buffEfxs.Add(buffInstIdx, buff);
    }

    /// <summary>
    /// The buffInstIdx parameter receives a unit effect description id, taken from disp_param1 or
    /// from efx1 or efx2. uefxclass picks the body effect kind, and remove chooses stop over start
    /// with class-specific arguments. An unknown class does nothing.
    /// </summary>
    void OnBuffOPUnitEffect(int buffInstIdx, CSCBuffCDesc buffCDesc, int quality, bool remove, float exitTime)
    {

        CSCUnitEffectCDesc cDesc = CSCGameDB.GetInstance().GetUnitEffectCDesc(buffInstIdx);
        if (cDesc == null)
            return;

        if (cDesc.uefxclass == "ChangeTex")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(gameObject.GetInstanceID(), BGUnitBodyEffectController.ChangeTex, cDesc.efx1);
            }
            else
            {
                LuaUnitUtil.OnBodyEffectStart(gameObject.GetInstanceID(),
                    BGUnitBodyEffectController.ChangeTex, -1.0f, cDesc.efx1, 0.0f, false, 0.0f, cDesc.efx2, cDesc.efx3, null);
            }
        }
        else if (cDesc.uefxclass == "ChangeMat")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(gameObject.GetInstanceID(), BGUnitBodyEffectController.ChangeMaterial, cDesc.efx1);
            }
            else
            {
                LuaUnitUtil.OnBodyEffectStart(gameObject.GetInstanceID(),
                    BGUnitBodyEffectController.ChangeMaterial, -1.0f, cDesc.efx1, cDesc.uefx_delay, cDesc.death_reason > 0, 0.0f, null, null, cDesc);
            }
        }
        else if (cDesc.uefxclass == "Flicker")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(gameObject.GetInstanceID(), BGUnitBodyEffectController.Flicker, null);
            }
            else
            {
                LuaUnitUtil.OnBodyEffectStart(gameObject.GetInstanceID(),
                    BGUnitBodyEffectController.Flicker, -1.0f, null, 0.0f, false, cDesc.efx1_duration, string.Empty, string.Empty, null);
            }
        }
        else if (cDesc.uefxclass == "Shine")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(gameObject.GetInstanceID(), BGUnitBodyEffectController.Shine, null);
            }
            else
            {
                // Shine and Animation pass half of uefx_duration in the argument slot where
                // ChangeMat passes uefx_delay.
                LuaUnitUtil.OnBodyEffectStart(gameObject.GetInstanceID(),
                    BGUnitBodyEffectController.Shine, -1.0f, null, cDesc.uefx_duration * 0.5f, false, cDesc.uefx_duration, string.Empty, string.Empty, null);
            }
        }
        else if (cDesc.uefxclass == "Animation")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(gameObject.GetInstanceID(), BGUnitBodyEffectController.Animation, null);
            }
            else
            {
                LuaUnitUtil.OnBodyEffectStart(gameObject.GetInstanceID(),
                    BGUnitBodyEffectController.Animation, -1.0f, cDesc.efx1, 
                    cDesc.uefx_duration * 0.5f, false, 0.0f, string.Empty, string.Empty, cDesc);
            }
        }
        else if (cDesc.uefxclass == "MaterialProperty")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(gameObject.GetInstanceID(), BGUnitBodyEffectController.MaterialProperty, cDesc.efx1);
            }
            else
            {
                LuaUnitUtil.OnBodyEffectStart(gameObject.GetInstanceID(),
                    BGUnitBodyEffectController.MaterialProperty, -1.0f, cDesc.efx1, 0.0f, false, 0.0f, cDesc.efx2, cDesc.efx3, cDesc);
            }
        }
		else if (cDesc.uefxclass == "UnitQuality") // 根据角色画质等级切换特效
		{
			// Resource quality level 2 picks the description id in efx2, and any other level picks
			// the one in efx1. The call then recurses with that id and the same remove flag.
			int unitResLevel = (int)BGResCacheManager.Instance.GetUnitResQualityLevel();
			if (unitResLevel == 2)
			{
				int index = System.Convert.ToInt32(cDesc.efx2);
				OnBuffOPUnitEffect(index, buffCDesc, quality, remove, exitTime);
			}
			else
			{
				int index = System.Convert.ToInt32(cDesc.efx1);
				OnBuffOPUnitEffect(index, buffCDesc, quality, remove, exitTime);
			}
		}
        else
        {
            // no impl
        }
    }

    private void OnBuffOPCasterLine(int buffInstIdx, CSCBuffCDesc buffCDesc, int quality, int castID, float exitTime)
    {
    }

    /// <summary>
    /// 在某些特殊时刻，指明在销毁前要销毁缓冲区内的所有挂点
    /// </summary>
    [NoToLua]
    public void OnClearAllAnchorEffectBeforeRecycle()
    {
        // Unlike OnDisable, this destroys with a delay of -1 rather than 0.1 and leaves the
        // pending adds, loads and delayed shows in place.
        foreach(var pair in buffEfxs)
        {
            List<GameObject> grp = buffEfxs[pair.Key].efxs;
            for (int j = 0; j < grp.Count; ++ j)
            {
                BGObjectPoolManager.Instance.Destroy(grp[j], -1.0f);
            }
        }
        buffEfxs.Clear();

        for (int i = 0; i < efxsToBeRemove.Count; i ++ )
        {
            BGObjectPoolManager.Instance.Destroy(efxsToBeRemove[i].efx, -1.0f);
        }
        efxsToBeRemove.Clear();
    }
}
