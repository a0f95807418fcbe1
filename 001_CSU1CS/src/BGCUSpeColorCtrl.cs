/*
 * Drives a rim-light glow on a unit's material through four priority slots. SetBeHitRimEffectOfID
 * and SetArtRimEffect fill a slot, turn on the rim-light shader keyword and write the colors at
 * curve time 0. OnUpdate then counts each active slot down by frame time and writes only the
 * highest-index slot still running to the material. When a slot runs out it restarts if looping;
 * otherwise it is cleared, and the material is reverted only when no other slot is active.
 * RevertUnitColor also runs from OnDestroy and from CleanArtRimLightEvent.
 */
using UnityEngine;



public class BGCUSpeColorCtrl : BGCUCompElement
{
	//=======================================================
	//============参考相关的引用(请使用时自动赋值)
	//=======================================================
	BGCUDataController dataCtrl;
	/// <summary>
	/// Both references are taken from compCache in Init; the setters and the revert go through them
	/// to reach the material.
	/// </summary>
	BGCUMaterialController matCtrl;


	//=======================================================
	//============组件功能相关的数据和容器
	//=======================================================
	Color originColor;

	/// <summary>
	/// One slot per priority, indexed 0 to 3 to match the clamp in both setters; OnUpdate walks it
	/// from the top, so a higher index wins.
	/// </summary>
	RimLightInfo[] rimLightEvent;
	/// <summary>
	/// Per-slot state: which effect data is playing, whether it loops, and its countdown.
	/// </summary>
	public class RimLightInfo
	{
		public bool isUsing = false;				//如果不使用则粒子系统已经结束了
		public bool isLoop = false;
		public GSRimLightEffectInfo rimLightInfo = null;

		public int rimLightDataID = -10086;
		/// <summary>
		/// Total length in seconds and remaining time; both go back to BGConst.InvalidTime when the
		/// slot is cleared.
		/// </summary>
		public float durduration = BGConst.InvalidTime;			//-100 标记用
		public float resetTimeNow = BGConst.InvalidTime;		//-100 标记用
	}


	//=======================================================
	//============特效数据周期性处理的功能函数列表
	//=======================================================
	public BGCUSpeColorCtrl(BGCUCompCache compCache) : base(compCache)
	{
		Init();
	}
	public override void OnDestroy()
	{
		RevertUnitColor();
	}


	private void Init()
	{
		dataCtrl = compCache.CDataController;
		matCtrl = compCache.CMaterialCtrl;

		// Four slots, matching the priority clamp to 0..3 in SetBeHitRimEffectOfID and
		// SetArtRimEffect.
		rimLightEvent = new RimLightInfo[4];
		for (int i = 0; i < rimLightEvent.Length; i++)
		{
			rimLightEvent[i] = new RimLightInfo();
		}


		if (dataCtrl != null)
		{
			// Transparent black, written back to both colors by RevertUnitColor.
			originColor = new Color(0,0,0,0);
		}
	}


	public override void OnUpdate()
	{
		//要实时刷新的材质在这里更新
		float dt = Time.deltaTime;
		
		// Set once a running slot has been written this frame, so lower slots still count down but
		// do not overwrite the material.
		bool isRefreshed = false;
		//让样式覆盖在之前的效果上面，还增加能循环执行下去的功能
		for (int i = rimLightEvent.Length - 1; i >= 0 ; --i)
		{
			RimLightInfo rimInfo = rimLightEvent[i];

			if (rimInfo.isUsing)
			{
				// Every active slot loses time each frame, even the ones hidden under a higher
				// slot.
				rimInfo.resetTimeNow -= dt;

				// Example: with a duration of 0.5 and 0.2 s elapsed, 0.3 remains, so the slot is
				// still live and may be drawn.
				if (rimInfo.resetTimeNow > 0)
				{
					if (!isRefreshed)
					{
						RefreshBeHittedEffectData(rimInfo);
						isRefreshed = true;
					}
				}
				else
				{
					//到这里说明resetTimeNow小于0了,粒子系统主动消失了
					//玩法逻辑结束效果
					if (rimInfo.isLoop)
					{
						//当效果为循环的时候重置效果
						ResetLoopRimLightEvent(i);
					}
					else
					{
						// Another slot still uses the material, so only this slot is
						// cleared. Reverting here would undo that slot's glow.
						if (isRefreshed || IsOtherRimLightUsing(i))
						{
							//如果还有其他效果则清空自己的内部参数和效果
							ResetRimLightEvent(i);
						}
						else
						{
							//如果没有其他效果了则还原默认的颜色值并清空效果
							RevertUnitColor();
							ResetRimLightEvent(i);
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// Plays a preset looked up by id; an unknown id or a null entry returns without touching any
	/// slot. Always one-shot, never looping.
	/// </summary>
	public void SetBeHitRimEffectOfID(int rimEffectID, int priority, float durduration)
	{
		GSRimLightEffectInfo rimInfo;
		if (!BGGeneralRimLightEfxManager.Instance.rimLightData.TryGetValue(rimEffectID, out rimInfo))
		{
			return;
		}
		if (rimInfo == null)
		{
			return;
		}

		if (priority < 0) priority = 0;
		if (priority > 3) priority = 3;
		rimLightEvent[priority].rimLightDataID = rimEffectID;
		rimLightEvent[priority].rimLightInfo = rimInfo;
		rimLightEvent[priority].isLoop = false;

		if (durduration <= 0)
		{
			//当传入持续时间小于等于0时则直接取RimColor的持续时间
			Keyframe[] keys = rimInfo.fresnelRangeCurve.keys;
			// A duration of zero or less falls back to the time of the fresnel range curve's last
			// key, so the effect lasts as long as its curve.
			float lastTime = keys[keys.Length - 1].time;

			rimLightEvent[priority].resetTimeNow = lastTime;
			rimLightEvent[priority].durduration = lastTime;
		} 
		else 
		{
			rimLightEvent[priority].resetTimeNow = durduration;
			rimLightEvent[priority].durduration = durduration;
		}
		rimLightEvent[priority].isUsing = true;

		//先设置材质通用值
		if (dataCtrl != null && dataCtrl.MeshRenderer && dataCtrl.MeshRenderer.material != null)
		{
			//开启GSE_RIM_LIGHT宏
			dataCtrl.EnableMaterialKeyword("WELLANO_RIM_LIGHT");
			dataCtrl.SetMaterialFloat(ShaderConst._UseGSEartRimLight, 1);

			// Writes the time-0 values right away, so the glow shows before the next OnUpdate
			// refresh.
			matCtrl.SetMaterialColor(ShaderConst._SpecColor, rimInfo.fresnelColors.Evaluate(0));
			matCtrl.SetMaterialColor(ShaderConst._InsideColor, rimInfo.insideColors.Evaluate(0));
			matCtrl.SetMaterialFloat(ShaderConst._FresnelRange, rimInfo.fresnelRangeCurve.Evaluate(0));
			
			//------------------------------以下代码只针对蒙皮动画有效------------------------------
			if (dataCtrl.MeshRenderer as SkinnedMeshRenderer != null)
			{
				CSCUnitCDesc unitDesc = compCache.CDataController.unitCDesc;

				//模型的高度，用于后续将透明度解脱
				float unitHeight = 4.3f;
				if (unitDesc != null)
				{
					// Unit height is the described height times scale; the 4.3 fallback is used
					// only when there is no unit description.
					unitHeight = unitDesc.height * unitDesc.scale;
				}

				matCtrl.SetMaterialFloat(ShaderConst._UnitHeight, unitHeight);
				// Hit effects fix the alpha at the bottom to 1 and start the change at the full
				// unit height, so the whole body stays opaque.
				matCtrl.SetMaterialFloat(ShaderConst._AlphaAtBottom, 1);
				matCtrl.SetMaterialFloat(ShaderConst._StartChangeHeight, unitHeight);
				matCtrl.SetMaterialFloat(ShaderConst._CustomLerpCtrl, 0);
			}
		}
	}

	/// <summary>
	/// Builds a one-off effect from the given gradients and curve. Its duration always comes from
	/// the curve's last key, and it returns the clamped priority so the caller can pass it to
	/// CleanArtRimLightEvent.
	/// </summary>
	public int SetArtRimEffect(int priority, bool isLoop, Gradient rimColor, Gradient insideColor, AnimationCurve curve, 
	                           float rootNodeWorld_Y_axisValue, float heightScaleOfAlphaStartChange = 1, float alphaAtBottom = 1, float customLerpCtrl = 0)
	{
		if (priority < 0) priority = 0;
		if (priority > 3) priority = 3;

		//马上用到的情况
		GSRimLightEffectInfo rimInfo = new GSRimLightEffectInfo(rimColor, insideColor, curve);
		rimLightEvent[priority].rimLightDataID = -10010;
		rimLightEvent[priority].rimLightInfo = rimInfo;
		rimLightEvent[priority].isLoop = isLoop;

		Keyframe[] keys = rimInfo.fresnelRangeCurve.keys;
		float lastTime = keys[keys.Length - 1].time;
		rimLightEvent[priority].resetTimeNow = lastTime;
		rimLightEvent[priority].durduration = lastTime;


		rimLightEvent[priority].isUsing = true;

		//先设置材质通用值
		if (dataCtrl != null && dataCtrl.MeshRenderer && dataCtrl.MeshRenderer.material != null)
		{
			//开启GSE_RIM_LIGHT宏
			dataCtrl.EnableMaterialKeyword("WELLANO_RIM_LIGHT");
			dataCtrl.SetMaterialFloat(ShaderConst._UseGSEartRimLight, 1);

			matCtrl.SetMaterialColor(ShaderConst._SpecColor, rimInfo.fresnelColors.Evaluate(0));
			matCtrl.SetMaterialColor(ShaderConst._InsideColor, rimInfo.insideColors.Evaluate(0));
			matCtrl.SetMaterialFloat(ShaderConst._FresnelRange, rimInfo.fresnelRangeCurve.Evaluate(0));

			//------------------------------以下代码只针对蒙皮动画有效------------------------------
			if (dataCtrl.MeshRenderer as SkinnedMeshRenderer != null)
			{
				CSCUnitCDesc unitDesc = compCache.CDataController.unitCDesc;

				//模型的高度，用于后续将透明度解脱
				float unitHeight = 4.3f;
				if (unitDesc != null)
				{
					unitHeight = unitDesc.height * unitDesc.scale;
				}

				matCtrl.SetMaterialFloat(ShaderConst._UnitHeight, unitHeight);
				matCtrl.SetMaterialFloat(ShaderConst._AlphaAtBottom, alphaAtBottom);
				// Fraction of the unit height, e.g. 0.5 with the 4.3 fallback gives 2.15.
				matCtrl.SetMaterialFloat(ShaderConst._StartChangeHeight, heightScaleOfAlphaStartChange * unitHeight);
				matCtrl.SetMaterialFloat(ShaderConst._RootNodeWorldHeight, rootNodeWorld_Y_axisValue);
				matCtrl.SetMaterialFloat(ShaderConst._CustomLerpCtrl, customLerpCtrl);
			}
		}

		return priority;
	}


	//清掉之前锁生成的对应位置的一个效果
	private bool ResetRimLightEvent(int index)
	{
		// An out-of-range index changes nothing and returns false.
		if (index < 0 || index >= rimLightEvent.Length)
		{
			return false;
		}

		RimLightInfo rimInfo = rimLightEvent[index];
		rimInfo.isUsing = false;
		rimInfo.durduration = BGConst.InvalidTime;			//-100 标记用
		rimInfo.resetTimeNow = BGConst.InvalidTime;			//-100 标记用
		rimInfo.rimLightInfo = null;
		rimInfo.isLoop = false;

		return true;
	}

	//清掉特效持续时间来达到重新开始的目的
	private bool ResetLoopRimLightEvent(int index)
	{
		if (index < 0 || index >= rimLightEvent.Length)
		{
			return false;
		}

		RimLightInfo rimInfo = rimLightEvent[index];
		// A restart only refills the countdown; the effect data and the loop flag are kept.
		rimInfo.resetTimeNow = rimInfo.durduration;
		return true;
	}

	//根据外部传入的优先级清掉指定的那个特效
	//返回值：true－效果清除成功；false－找不到此项效果
	public bool CleanArtRimLightEvent(int index)
	{
		// Same bounds rule as the private reset; on success the slot is cleared right away instead
		// of waiting for it to expire.
		if (index < 0 || index >= rimLightEvent.Length)
		{
			return false;
		}

		RimLightInfo rimInfo = rimLightEvent[index];
		rimInfo.isUsing = false;
		rimInfo.durduration = BGConst.InvalidTime;			//-100 标记用
		rimInfo.resetTimeNow = BGConst.InvalidTime;			//-100 标记用
		rimInfo.rimLightInfo = null;
		rimInfo.isLoop = false;

		//还原
		if (!IsOtherRimLightUsing(index))
		{
			// The material is reverted only when this was the last active slot; otherwise the next
			// OnUpdate draws the remaining highest slot.
			RevertUnitColor();
		}

		return true;
	}

	/// <summary>
	/// True if any slot other than index is active; index itself is ignored.
	/// </summary>
	private bool IsOtherRimLightUsing(int index)
	{
		for (int i = 0; i < rimLightEvent.Length; i++)
		{
			if (i != index && rimLightEvent[i].isUsing)
			{
				return true;
			}
		}
		return false;
	}


	//刷新被击中的效果
	private void RefreshBeHittedEffectData(RimLightInfo infoOne)
	{
		GSRimLightEffectInfo info = infoOne.rimLightInfo;
		// Normalized progress from 0 at start to 1 at end: e.g. 0.3 remaining of 0.5 gives 0.6,
		// then 1 - 0.6 = 0.4. It is clamped at 0 if the remaining time ever exceeds the duration.
		float curveX = infoOne.resetTimeNow / infoOne.durduration;
		curveX = 1 - curveX;
		if (curveX < 0)
		{
			curveX = 0;
		}

		matCtrl.SetMaterialColor(ShaderConst._SpecColor, info.fresnelColors.Evaluate(curveX));
		matCtrl.SetMaterialColor(ShaderConst._InsideColor, info.insideColors.Evaluate(curveX));
		
		// The fresnel range curve is read in elapsed seconds, not normalized progress (0.2 in the
		// example above). Zero or negative elapsed time evaluates the curve at its end instead.
		float offsetTime = infoOne.durduration - infoOne.resetTimeNow;
		if (offsetTime <= 0)offsetTime = infoOne.durduration;
		matCtrl.SetMaterialFloat(ShaderConst._FresnelRange, info.fresnelRangeCurve.Evaluate(offsetTime));
		
	}

	//所有的效果都播放完毕了，把被击中颜色还原
	private void RevertUnitColor()
	{
		// Turning off the keyword needs only dataCtrl; resetting the colors and range also needs
		// matCtrl.
		if (dataCtrl != null)
		{
			//关闭GSE_RIM_LIGHT宏
			dataCtrl.DisableMaterialKeyword("WELLANO_RIM_LIGHT");
			dataCtrl.SetMaterialFloat(ShaderConst._UseGSEartRimLight, 0);

			if (matCtrl != null)
			{
				matCtrl.SetMaterialColor(ShaderConst._SpecColor, originColor);
				matCtrl.SetMaterialColor(ShaderConst._InsideColor, originColor);
				matCtrl.SetMaterialFloat(ShaderConst._FresnelRange, 0);
			}
		}
	}
}
