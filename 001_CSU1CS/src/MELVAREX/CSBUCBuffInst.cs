/*
 * Tracks one applied buff from Begin to End. Begin resolves the buff's table data, timing and
 * layer count. Update advances the delay, the interval ticks, the reactive triggers and the
 * lifetime. TriggerEffect applies each configured effect whose trigger id matches to targets found
 * by the targeting code. End removes effects, fires the closing triggers and resets the instance.
 * Effects receive the instance itself, so they can read its caster, layer or owner, or end it
 * while it is still applying.
 */
using System.Collections.Generic;


namespace CSU1CS {
	//buff 实例，对外
	public class CSBUCBuffInst {
		private CSBuffCtrl mParent;
		
		public int buffInstID;

		public bool _IsActive;	//buff是否可用

		public int BuffID;
		public int TriggerSkillID;
		public int Layer;	//buff层数

		public CSBattleObj		Owner;				//BUFF持有者
		public CSBattleObj 		RootCaster;			//BUFF起源者.
		public CSBattleObj 		Caster;             //BUFF真正的施加者,用来确认OnAttack触发器是否成立, 如果是UNIT,为MasterCaster
		public CSBattleObj		RootCasterTarget;	//BUFF起源者(可能是法术场)的施法目标(如果源是法术场，不是unit)
		public int				PlayerIdx;			//BUFF起源者的玩家位置

		public CSCBuffSDesc BuffSDesc;

		private double mDelayTime;		//延迟生效时间
		private double mUpdateTimer;	//分阶段持续时间计时器
		private double mLeftTime;		//剩余时间

		private bool mTriggerOneTime;	//mana狂暴触发一次效果
		private bool mRemoveOnCasterDead;	//施法者死亡的时候移除

		private int mDefaultBuffCasterID;	//默认施加者 ID
		private int oldtargetid;	//上一次执行Update()时的目标id，目标更换时，触发效果

		private int mWaveState;		//上一次执行Update()时的波次状态

		private CSGameObjMgr mgr;

		private CSBUCEventQueue mEventQueue;

		public CSBUCBuffInst(CSBuffCtrl parent)
		{
			mParent = parent;
			Reset();
		}

		/// <summary>
		/// Clears every per-use field. Layer goes back to 0, which matters because Begin adds to
		/// Layer rather than assigning it. mParent and buffInstID are kept.
		/// </summary>
		private void Reset()
		{
			_IsActive = false;
			BuffSDesc = null;
			mLeftTime = 0;
			Caster = null;
			mDelayTime = 0;
			TriggerSkillID = 0;
			Layer = 0;
			RootCaster = null;
			RootCasterTarget = null;
			mUpdateTimer = 0;
			oldtargetid = -1;
			mWaveState = 0;
			Owner = null;

 			mTriggerOneTime = false;
			mRemoveOnCasterDead = false;
 			mDefaultBuffCasterID = 0;

			PlayerIdx = 0;
			mgr = null;

			mEventQueue = null;
		}

		/// <summary>
		/// Calling Begin on an active instance adds addLayer to the current count, so repeated
		/// applications stack, clamped to max_layer below. caster must be non-null because its
		/// netID, manager and event queue are read. Player index and root target come from
		/// rootCaster when it is given, otherwise the index comes from caster.
		/// </summary>
		public void Begin(int buffID, CSBattleObj caster, CSBattleObj target, double time, CSBattleUnit rootCaster, int triggerSkillID, int addLayer, int removeOnCasterDead) 
		{
			BuffID = buffID;
			Layer += addLayer;

			_IsActive = true;

			TriggerSkillID = triggerSkillID;

			RootCaster = rootCaster;
 			Owner = target;
 			Caster = caster;
			mDefaultBuffCasterID = caster.netID;

			RootCaster = rootCaster;

			mgr = caster.mgr;

			mEventQueue = caster.EventQueue;

			if (rootCaster != null)
			{
				CSBattleUnit rootTarget = rootCaster.GetCurTarget();
				RootCasterTarget = rootTarget;
				PlayerIdx = rootCaster.GetPlayerIdx();
			}
			else
			{
				PlayerIdx = caster.GetPlayerIdx();
			}

			//每次初始化时重新获取sdesc，这是为防止在配表状态下，sd_buff因为替换了某些数值需要更新
			BuffSDesc = mgr.GetBuffSDescDescFromPlayerDBModifier(PlayerIdx, BuffID);
			// With no table entry, End(0) only resets, because BuffSDesc is null, so no effect
			// runs and the instance stays inactive.
			if (BuffSDesc == null) {
				End(0);
				return ;
			}

			// Table values are milliseconds: delay 500 gives 0.5 s; when time is 0 or less,
			// duration 5000 gives 5 s.
			mDelayTime = BuffSDesc.delay * 0.001;//毫秒换算成秒

			mLeftTime = time;

			//时间为0时，使用buff的配置时间
			if (mLeftTime <= 0) {
				mLeftTime = BuffSDesc.duration * 0.001;//毫秒换算成秒
			}

			//层数处理
			if (Layer > BuffSDesc.max_layer) {
				Layer = BuffSDesc.max_layer;
			} else {
				//BUFF时间片为0时，立刻执行时间块和持续时间块
				if (mDelayTime <= 0) {
					TriggerEffect(0);
					TriggerEffect(1);
				}
			}
			mTriggerOneTime = false;
			if (removeOnCasterDead == 1)
			{
				mRemoveOnCasterDead = true;
			}
		}

		//移除指定层数
		public void Remove(int layer) 
		{
			Remove(layer, 0);
		}

		/// <summary>
		/// Removing as many layers as exist, or more, ends the buff with the given reason; reason 1
		/// also fires trigger 4 in End.
		/// </summary>
		public void Remove(int layer, int removeReason) {
			Layer -= layer;

			if (Layer <= 0) {
				End(removeReason);
			}
		}

		//每帧调用
		public bool Update(double deltaTime) 
		{
			if (!_IsActive) 
			{
				return false;
			}

			//是否有延迟执行，时间片
			if (mDelayTime > 0) {
				mDelayTime -= deltaTime;

				//时间片到时，执行开始触发器和持续触发器
				if (mDelayTime <= 0) {
					TriggerEffect(0);
					TriggerEffect(1);
				}
			} 
			//执行持续触发器
			else{
				//计算阶段时间，是否到阶段结束，触发阶段效果
				mUpdateTimer += deltaTime;
				if (mUpdateTimer >= BuffSDesc.interval * 0.001) {			
					mUpdateTimer -= BuffSDesc.interval * 0.001;

 					TriggerEffect(1);

					//当时间触发了移除BUFF的效果时，返回
					if (!_IsActive) {
						return false;
					}
				}
			}

			CSBattleObj caster = GetCaster();
			if( caster != null && caster.objType == 0)
			{
				// Trigger 3 fires once per Begin for a caster of objType 0 while its attribute 70
				// is positive.
				if( caster.AttrContainer.GetVal(70) > 0 && !mTriggerOneTime )
				{
					TriggerEffect(3);
					mTriggerOneTime = true;
				}
			}

			//target变了
			CSBattleUnit casterUnit = caster as CSBattleUnit;
			// A caster that is not a CSBattleUnit keeps the old id, so trigger 6 never fires for
			// it. Because oldtargetid starts at -1, the first frame fires it for any other target
			// id.
			int curtargetid = casterUnit != null ? casterUnit.GetCurtargetID() : oldtargetid;
			if ( curtargetid != oldtargetid)
			{
				oldtargetid = curtargetid;
				TriggerEffect(6);
			}

			//wave变了
			int curwaveState= (int)mgr.battleLuaData.GetMiscVal(10);
			if( mWaveState != curwaveState){
				mWaveState = curwaveState;
				if( (caster.LuaData.GetUnitPosStates(1) == 2) && (curwaveState == 3) ){
					TriggerEffect(7);
				}
			}

			//更新BUFF的剩余时间
			if (mLeftTime >= 0) {
				mLeftTime -= deltaTime;

				//当BUFF的剩余时间为0是，BUFF自杀
				if (mLeftTime < 0) {
					End(0);
 					return false;
				}
			}

			tmpTargets.Clear();
			
			return true;
		}

		public void End(int removeReason) 
		{
			// Effects are removed and triggers 2 and 4 run before Reset, while _IsActive is still
			// true, because TriggerEffect does nothing on an inactive instance.
			if (BuffSDesc != null) {
				RemoveEffects();

				TriggerEffect(2);

				if( removeReason == 1)
					TriggerEffect(4);
			}

			Reset();
		}

		/// <summary>
		/// Scratch list reused by every TriggerEffect pass and cleared at the end of Update.
		/// </summary>
		List<CSBattleUnit> tmpTargets = new System.Collections.Generic.List<CSBattleUnit>();

		//执行某个触发器的效果,trigger为触发器
		public void TriggerEffect(int trigger) 
		{
			if (!_IsActive){
				return;
			}

			CSCBuffEffectDesc[] effectDescs = BuffSDesc.effects;

			CSBattleObj source = Owner;	

			//获取施法者
			if (BuffSDesc.target_base == 0)
				source = RootCaster;
			else if (BuffSDesc.target_base == 1)
			    source = Caster;
			else if (BuffSDesc.target_base == 3)
				source = RootCasterTarget;	

			if (source == null) {
				return ;
			}

			for (int idx=0; idx< effectDescs.Length; idx++) {
				CSCBuffEffectDesc effectDesc = effectDescs[idx];
				
				if (effectDesc == null) {
					continue;
				}

				//效果的触发器是当前触发器时，执行
				if (effectDesc.trigger == trigger) {
					CSSkillEffectBase skillEffect = CSSkillProc.GetSkillEffect(effectDesc.type);

					if (skillEffect == null) {
						continue;
					}

					int tgtCount = 0;
					CSBattleUnit[] targetList = null;

					// A spell field (objType 1) searches on behalf of its owner unit, from the
					// field's own position.
					if( source.objType == 1)
					{
						CSSpellfield field = (source as CSSpellfield);
						targetList = CSSkillTargetProc.FindTargetByBuff(out tgtCount,mgr, BuffSDesc, idx, Owner, field.owner, field.GetCurPos());
					}
					else
					{
						targetList = CSSkillTargetProc.FindTargetByBuff(out tgtCount,mgr, BuffSDesc, idx, Owner, (source as CSBattleUnit), source.GetCurPos());
					}
				
					// The found targets are copied out before RecycleArrBuff is called, so the
					// loop below iterates its own array rather than the pooled one.
					tmpTargets.Clear();

					for (int i = 0; i < tgtCount; i++) 
					{
						tmpTargets.Add(targetList[i]);
					}

					CSBattleUnitArrayPool.RecycleArrBuff();
					targetList = tmpTargets.ToArray();

					//获取拥有buff者的棋盘id，确保施加buff的时候，buff拥有者与目标处于同一棋盘
					int ownerChessIdx = -1;
					if( Owner.objType == 0)
					{
						CSBattleUnit ownerUnit = (Owner as CSBattleUnit);
						if (ownerUnit != null)
						{
							ownerChessIdx = ownerUnit.chessBoardIdx;
						}
					}
					else if ( Owner.objType == 1)
					{
						CSSpellfield ownerField = (Owner as CSSpellfield);
						if (ownerField != null)
						{
							CSBattleUnit owner = ownerField.owner;
							if (owner != null)
							{
								ownerChessIdx = owner.chessBoardIdx;
							}
						}
					}
					

					for( int i=0; i<tgtCount; i++ )
					{
						CSBattleUnit tgt = targetList[i];

						//状态免疫，攻击目标，就别掺和了
						if (tgt == null || 
							tgt.StateCtrl.HasSimpleState(21) || 
						    tgt.StateCtrl.HasSimpleState(4) 
					    ) 
					    {
					    	continue;
					    }
						
						//目标如果与buff拥有者不在同一棋盘，不可以生效
						if (tgt.chessBoardIdx != ownerChessIdx)
						{
							continue;
						}

						skillEffect.ApplyByBuff(this, tgt, effectDesc);

						tgt.KeepFromDestroy();

						//Target死亡，Effect可能已经删除, 这里需要检查是否需要
						if (!_IsActive){
							return;
						}
						
						CSPoint2D casterPos = source.GetCurPos();
						// One event is queued per target actually reached, with the source's
						// position and the buff table id.
						mEventQueue.LuaCSEID_SKILL_STAGE_DEC(source.netID, casterPos.x, casterPos.y, BuffSDesc.id, 1);
					}
				}
			}
		}

		public int GetLayer() 
		{
			return Layer;
		}

		/// <summary>
		/// Calls RemoveByBuff once for every configured effect, whatever its trigger id.
		/// </summary>
		public void RemoveEffects() 
		{
			if (BuffSDesc == null) {
				return ;
			}

			CSCBuffEffectDesc[] effectDescs = BuffSDesc.effects;

			for (int i = 0; i < effectDescs.Length; i++) 
			{
				CSSkillEffectBase skillEffect = CSSkillProc.GetSkillEffect(effectDescs[i].type);
				if (skillEffect != null)
				{
					skillEffect.RemoveByBuff(this, effectDescs[i]);
				}
			}
		}
		
		public CSBattleObj GetOwner()
		{
			return Owner;
		}

		public CSBattleObj GetRootCaster()
		{
			return RootCaster;
		}
					
		public int GetRootCasterID() 
		{
			return RootCaster.netID;
		}

		// 获取默认施加者对象
		public CSBattleUnit GetDefaultCaster()
		{
			CSBattleObj result = mgr.GetUnitByID(mDefaultBuffCasterID);
			return result as CSBattleUnit;
		}

		public CSBattleObj	GetCaster()
		{
			return Caster;
		}

		public int GetCasterID()
		{
			return Caster.netID;
		}

		public int GetTriggerSkillID() 
		{
			return TriggerSkillID;
		}

		public void NewID(int id)
		{
			buffInstID = id;
		}

		public int GetID()
		{
			return buffInstID;
		}

		public int GetBuffID()
		{
			return BuffID;
		}

		public bool IsActive()
		{
			return _IsActive;
		}
		
		// 获取BUFF剩余时间
		public double GetBuffLeftTime()
		{
			return mLeftTime;
		}
			
		public CSBattleObj GetRootCasterTarget()
		{
			return RootCasterTarget;
		}

		public int GetRootCasterTargetID() 
		{
			return RootCasterTarget.netID;
		}
	
		public CSCBuffSDesc GetBuffSDesc()
		{
			return BuffSDesc;
		}

		public int GetPlayerIdx()
		{
			return PlayerIdx;
		}
	};
}
