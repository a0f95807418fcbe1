/*
 * Picks the combat target for a battle unit. ManualUpdate drives it each frame: it asks
 * NeedReselectTarget whether the current target must change and runs ReselectTarget when it must.
 * It also counts down the reselect and lock timers, rescans for enemies in vision every two
 * seconds and updates the in-range flag. ReselectTarget and ReselectMultTargets both call
 * RefreshTargetsInRange. That method gathers neighbours from the cell partition into shared
 * buffers, narrows them into hatredList through FilterTargets and scores them with CalcUnitThreat.
 * Selections are recorded on the chosen units with BeSelect and AddBeSelectedMarkCountByResID,
 * keyed by the owner's resID.
 */
using System.Collections.Generic;

namespace MELVAREX
{
	/// <summary>
	/// Pairs a candidate's netID with the score CalcUnitThreat gave it.
	/// </summary>
	internal class ThreatUnit
	{
		public int netID;
		public int threat;
		
		public ThreatUnit(int netID,int threat)
		{
			this.netID=netID;
			this.threat=threat;
		}
	}

	public class CSBUCTargetLogic : CSBUCBase
	{
		/// <summary>
		/// Bounds for the random reselect delay: 0.5 to 1.0 seconds with no target, 0.5 to 3.8
		/// seconds while one is held.
		/// </summary>
		private const double RESELECT_MIN_TICK=0.5;
		private const double RESELECT_MAX_TICK=1.0;
		private const double RESELECT_TARGET_ALIVE_TICK=3.8f;
		/// <summary>
		/// Seconds left until a timed reselect. ManualUpdate counts it down, and NeedReselectTarget
		/// fires once it is at or below zero.
		/// </summary>
		public double reselectTargetTick;
		private const int SELECT_TARGET_MAX=512;
		
		/// <summary>
		/// Rebuilt on every RefreshTargetsInRange. Entries whose unit has vanished can stay in it
		/// and score 0.
		/// </summary>
		internal List<ThreatUnit> hatredList=new List<ThreatUnit>();
		private List<ThreatUnit> targetsDisagreeFilter=new List<ThreatUnit>();
		private bool noTarget=true;
		
		/// <summary>
		/// Output buffers of 256 slots for cell partition queries. The matching neighborLen fields
		/// say how many slots are filled. ReselectMultTargets reads the skill buffer left by the
		/// last refresh.
		/// </summary>
		public int[] tmpNeighborsInVision;
		public int[] tmpNeighborsInSkill;
		public int[] tmpNeighborsInVisionForMeetEnemy;
		public int neighborLenInVision;
		public int neighborLenInSkill;
		public int[] multTargets;
		public int avalidMultTarget;
		public int multTargetsNum=1;
		private bool targetInRange;
		/// <summary>
		/// While positive, the current target is locked, and NeedReselectTarget returns 0 unless
		/// NeedForceReselect fires.
		/// </summary>
		private double targetlockTimer;
		private double checkMeetEnemyTimer;
		private double checkMeetEnemyTick=2.0;
		private double meetEnemyCount;
		private int[] targetNeighbors=new int[256];
		private bool mTargetInRange;
		
		public CSBUCTargetLogic()
		{
			curTarget=null;
			reselectTargetTick=0.0;
			tmpNeighborsInVision=new int[256];
			tmpNeighborsInSkill=new int[256];
			tmpNeighborsInVisionForMeetEnemy=new int[256];
			multTargetsNum=1;
			multTargets=null;
		}
		
		public CSBattleUnit curTarget
		{
			get;
			set;
		}
		
		protected void GenerateReselectTargetTick()
		{
			if(curTarget!=null)
			{
				reselectTargetTick=owner.csRamdom.GetDouble(RESELECT_MIN_TICK,RESELECT_TARGET_ALIVE_TICK);
				logger.LogBtlDetail("GenerateReselectTargetTick1 {0} {1}",reselectTargetTick,owner.csRamdom.GetSeedVal());
			}
			else
			{
				reselectTargetTick=owner.csRamdom.GetDouble(RESELECT_MIN_TICK,RESELECT_MAX_TICK);
				logger.LogBtlDetail("GenerateReselectTargetTick2 {0} {1}",reselectTargetTick,owner.csRamdom.GetSeedVal());
			}			
		}
		
		public bool UnitCanHitMe(CSBattleUnit unit)
		{

			if(unit==null)
			{
				return false;
			}
			
			// Example: a targetFilter of 6 and an owner unitFilter of 4 give 4, so the unit can
			// hit the owner. A unitFilter of 8 gives 0.
			int thiz=(unit.targetFilter&(owner as CSBattleUnit).unitFilter);
			return thiz>0;
		}
		
		public bool UnitIsFightUnit(CSBattleUnit unit)
		{
			return unit.isFightUnit;
		}
		
		public bool UnitReachTargetMax(CSBattleUnit unit)
		{
			return unit.beSelectedTime<unit.beSelectedMax;
		}
		
		public bool UnitInSkillRange(CSBattleUnit unit)
		{
			//技能距离
			double skillRadius=owner.LuaData.GetUnitAttr(53);
			double additionskillRadius=0.0;
			// The flags come from the candidate unit, not the owner. Bit 2 wins over bit 1, and
			// the extra radius replaces the base one only when above 1.0. Example: attr 53 is 3,
			// bit 1 is set and attr 81 is 0.5, so the radius stays 3. With both body radii at 1
			// the range is 5, compared against a squared distance of 25, so a unit exactly 5 away
			// counts.
			int curr_skill_use_flags=(int)unit.AttrContainer.GetVal(76);
			if ((curr_skill_use_flags&2)>0)
			{
				additionskillRadius=owner.LuaData.GetUnitAttr(80);
			}
			else
			if((curr_skill_use_flags&1)>0)
			{
				additionskillRadius=owner.LuaData.GetUnitAttr(81);
			}
			if(additionskillRadius>1.0f)
				skillRadius=additionskillRadius;
			
			//其他体型
			double targetRadius=unit.LuaData.GetUnitAttr(37);
			//自己体型
			double selfRadius=owner.LuaData.GetUnitAttr(37);
			double range=targetRadius+selfRadius+skillRadius;
			double distance=CSPoint2D.DistanceSqr(unit.GetCurPos(),owner.GetCurPos());
			return distance<=range*range;
		}
		
		public bool UnitIsHatredUnit(CSBattleUnit unit,int targetType)
		{
			int filter=unit.unitFilter;
			if ((filter&targetType)>0)
				return true;
			return false;
		}
		
		public int DistanceBetween(CSBattleUnit unit)
		{
			return (int)CSPoint2D.Distance(unit.GetCurPos(),owner.GetCurPos());
		}


		//  计算该目标的威胁值排序
		public int CalcUnitThreat(CSBattleUnit unit)
		{
			if(unit==null)return 0;
			if(unit.StateCtrl.HasSimpleState(4))
			{
				return 0;
			}
			CSCUnitAttrDesc SelfDesc=CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
			int canhitme=UnitCanHitMe(unit)?1:0;//-0 可攻击自己
			int infightunit=UnitIsFightUnit(unit)?1:0;//-1
			int massacre=SelfDesc.massacre_tendency;//-1 击杀倾向
			int targetReachMax=unit.beSelectedMax-unit.beSelectedTime; //-1 目标选择已达上限
			int effective=SelfDesc.effective_tendency;//-2 技能命中效率
			int distance=DistanceBetween(unit);
			int inrange=UnitInSkillRange(unit)?1:0;
			int outrangedec=SelfDesc.out_range_threat_dec;
			int count=unit.GetBeSelectedMarkCountByResID(owner.resID);
			int marked=SelfDesc.reject_select_same_target;
			int hatred=UnitIsHatredUnit(unit,SelfDesc.target_type_hatred)?1:0;
			int hatedradio=SelfDesc.target_type_hatred_ratio;
			// Only the truncated distance decides the score: a unit 7.9 away gives 7, so 93. At
			// distance 100 or more the score is 0 or less, and RefreshTargetsInRange never picks
			// it, since it needs a score above 0.
			int final=100-distance;
			
			return final;
		}
		
		FilterType FilterTargetType(CSBattleUnit unit)
		{
			CSCUnitAttrDesc SelfDesc=CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
			// With target_type_tendency 1, buildings stay normal and everything else is deferred.
			// Otherwise buildings are deferred.
			if(SelfDesc.target_type_tendency==1)
			{
				
				return unit.isBuilding==true?FilterType.NORM:FilterType.LATE_CONSIDER;
			}
			else
			{
				return unit.isBuilding==true?FilterType.LATE_CONSIDER:FilterType.NORM;
			}
		}
		
		FilterType FilterTargetTeam(CSBattleUnit unit)
		{
			CSCUnitAttrDesc SelfDesc=CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
			if(SelfDesc.target_team_tendency==0)
			{
				// Units whose attr 52 is 4 are deferred when target_team_tendency is 0 and dropped
				// from the list otherwise. All other units stay normal.
				return (int)unit.LuaData.GetUnitAttr(52) != 4 ? FilterType.NORM : FilterType.LATE_CONSIDER;
			}
			else
			{
				return (int)unit.LuaData.GetUnitAttr(52) != 4 ? FilterType.NORM : FilterType.NO_CONSIDER;
			}
		}
		
		
		internal void FilterTargets(FilterTargetFunc func)
		{
			targetsDisagreeFilter.Clear();
			int nullCount=0;
			// Walks backward because NO_CONSIDER entries are removed in place. Vanished units are
			// counted but left in the list.
			for(int i=hatredList.Count-1;i>=0;i--)
			{
				CSBattleUnit unit=owner.mgr.GetUnitByID(hatredList[i].netID);
				if(unit==null)
				{
					nullCount++;
					continue;
				}
				FilterType type=func(unit);
				switch(type)
				{
				case FilterType.NORM:break;
				case FilterType.LATE_CONSIDER:
					targetsDisagreeFilter.Add(hatredList[i]);
					break;
				case FilterType.NO_CONSIDER:hatredList.RemoveAt(i);break;
				}
			}
			
			// The counts differ only when at least one normal entry survived, and then every
			// deferred entry goes. Example: one normal, one deferred and one vanished entry give 3
			// against 1 + 1, so the deferred one is removed. With only the deferred and vanished
			// entries the counts match and both stay.
			if(hatredList.Count!=targetsDisagreeFilter.Count+nullCount)
			{
				for(int i=0;i<targetsDisagreeFilter.Count;i++)
				{
					hatredList.Remove(targetsDisagreeFilter[i]);
				}
			}
			
			// With more than one entry left, every entry whose unit is a base is removed, even if
			// that empties the list. A lone entry is kept whether or not it is a base.
			if(hatredList.Count>1)
			{
				for(int i=hatredList.Count-1;i>=0;i--)
				{
					CSBattleUnit iUnit=owner.mgr.GetUnitByID(hatredList[i].netID);
					if(iUnit!=null)
					{
						if(iUnit.IsBase())
						{
							hatredList.RemoveAt(i);
						}
					}
				}
			}
		}
		
		public void RefreshTargetsInRange(out CSBattleUnit maxThreadUnit, double skillRange = -1.0,int specialFilter=0)
		{
			owner.mgr.csLog.LogBtlDetail("RefreshTargetsInRange {0}",owner.netID);
			// A zero filter means the owner's own targetFilter.
			if(specialFilter==0)
				specialFilter=(owner as CSBattleUnit).targetFilter;
			int targetSide = (owner as CSBattleUnit).targetTeamFilter;
			maxThreadUnit = null;
			
			CSPoint2D pos=owner.GetCurPos();
			// A non-positive skillRange falls back to attr 53. Attr 40 is then always added, plus
			// attr 39 when attr 84 is 2.
			if(skillRange<=0.0f)
				skillRange=((CSBattleUnit)owner).AttrContainer.GetVal(53);
			
			skillRange+= ((CSBattleUnit)owner).AttrContainer.GetVal(40);
			
			if((int)owner.LuaData.GetUnitAttr(84) == 2)
				skillRange=skillRange+owner.LuaData.GetUnitAttr(39);
			
			double visionRange=((CSBattleUnit)owner).AttrContainer.GetVal(38)+owner.LuaData.GetUnitAttr(40)*2;			
			
			neighborLenInSkill=owner.mgr.cellpartition.GetUnitInCircle(pos.x,pos.y,skillRange,ref(tmpNeighborsInSkill),targetSide,specialFilter,0, false);			
			neighborLenInVision=owner.mgr.cellpartition.GetUnitInCircle(pos.x,pos.y,visionRange,ref(tmpNeighborsInVision),targetSide,specialFilter,0, false);
			
			
			// Candidates come from the vision query. The skill query only fills
			// tmpNeighborsInSkill for ReselectMultTargets.
			hatredList.Clear ();
			for(int i=0;i<neighborLenInVision;i++)
			{
				
				CSBattleUnit target=(owner.mgr.GetUnitByID(tmpNeighborsInVision[i]));
				if(target==null)
					continue;
				if (target.StateCtrl.HasSimpleState(4))
					continue;
				// 0 .check is in avioded
				if (target.StateCtrl.HasSimpleState (21))
					continue;
				// 1 . check is dead
				if (target.GetBool (9))
					continue;
				//2. check is the chess
				if (target.chessBoardIdx != (owner as CSBattleUnit).chessBoardIdx)
					continue;
				// 3. check is can hit the attack_all 
				
				if((owner as CSBattleUnit).StateCtrl.HasSimpleState(20))
					if(target.GetBool(25))
						continue;
				hatredList.Add (new ThreatUnit (tmpNeighborsInVision [i], 0));
					
			}
			
			// The type filter runs only while mgr.bAliveNeutral is set. The team filter always
			// runs.
			if(owner.mgr.bAliveNeutral)
			{
				FilterTargets(FilterTargetType);
			}
			FilterTargets(FilterTargetTeam);
			
			int maxTheat=0;
			for(int i=0;i<hatredList.Count;i++)
			{
				CSBattleUnit unit=owner.mgr.GetUnitByID(hatredList[i].netID);
				hatredList[i].threat=CalcUnitThreat(unit);
				// Strict comparison from 0: on a tie the earlier entry wins, and if no score is
				// above 0, maxThreadUnit stays null.
				if(hatredList[i].threat>maxTheat)
				{
					maxTheat=hatredList[i].threat;
					maxThreadUnit=unit;
				}
			}
		}
		
		
		
		internal override void OnActive(bool active)
		{
			base.OnActive(active);
			// On deactivation the DisSelect undoes the BeSelect made when this target was chosen.
			if(active==false && curTarget!=null)
			{
				curTarget.DisSelect(owner.resID);
			}
		}
		
		public int ReselectTarget()
		{
			if(curTarget!=null)
			{
				// Releasing the old target first keeps BeSelect and DisSelect paired, because
				// BeSelect is called again below even when the same unit is picked.
				curTarget.DisSelect(owner.resID);
			}
			
			CSBattleUnit maxThreadUnit=null;
						RefreshTargetsInRange(out maxThreadUnit,-1.0f,0);
						if(maxThreadUnit!=null)
						{
							if((object)curTarget!=(object)maxThreadUnit)
							{
								curTarget=maxThreadUnit;
								// Message 1 carries false when the target changed and true when it
								// stayed the same or none was found.
								SendMsg(1, CSBUCMsgParamTargetChg.Alloc(false));
							}
							else
							{
								SendMsg(1, CSBUCMsgParamTargetChg.Alloc(true));
							}
							curTarget.BeSelect(owner.resID);
						}
						else
						{
							curTarget=null;
							SendMsg(1, CSBUCMsgParamTargetChg.Alloc(true));
						}
			
			CSCUnitAttrDesc SelfDesc=CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
			
			if(SelfDesc.reject_select_same_target>0 && SelfDesc.reject_select_same_target_radius > 0.0 && curTarget!=null)
			{
				// The chosen target gets a mark of 2 for the owner's resID, and qualifying units
				// within the reject radius around it get 1 each.
				curTarget.AddBeSelectedMarkCountByResID(owner.resID,2);
				CSPoint2D v=curTarget.GetCurPos();
				
				int team=0;
				if ((int)owner.LuaData.GetUnitAttr(52) == 4) {
					team = 3;
				} else {
					// Integer division: attr 52 of 1 gives 2 - 0 + 4 = 6, and 2 or 3 both give 5.
					// A value of 4 maps to 3.
					team =  2 -(int)owner.LuaData.GetUnitAttr(52)/2 + 4;
				}
				int neighborlen=owner.mgr.cellpartition.GetUnitInCircle(v.x,v.y,SelfDesc.reject_select_same_target_radius,ref(targetNeighbors),team,((CSBattleUnit)owner).targetFilter,0, false);	

				for(int i=0;i<neighborlen;++i)
				{
					CSBattleUnit sureiUnit=owner.mgr.GetUnitByID(targetNeighbors[i]);
					// Skips the owner itself and units that no longer exist.
					if(targetNeighbors[i]==owner.netID||sureiUnit==null)
					{
						continue;
					}
					
					if(sureiUnit.StateCtrl.HasSimpleState(4))
					{
						continue;
					}
					// 0 .check is in avioded
					if (sureiUnit.StateCtrl.HasSimpleState (21))
						continue;
					// 1 . check is dead
					if (sureiUnit.GetBool (9))
						continue;
					// 3. check is can hit the attack_all 
					if((owner as CSBattleUnit).StateCtrl.HasSimpleState(20))
						if(sureiUnit.GetBool(25))
							continue;
					sureiUnit.AddBeSelectedMarkCountByResID(owner.resID,1);
				}
			}
			
			GenerateReselectTargetTick();
			// Returns 0 when no target was found, otherwise the target's netID.
			return curTarget==null ? 0 : curTarget.netID;
		}
		
		
		public void ReselectMultTargets(int total,double skillRange,int specialFilter=0,int rangeType=0)
		{
			CSBattleUnit v; 
			RefreshTargetsInRange(out v,skillRange,specialFilter);
			
			if(specialFilter==0)
				specialFilter=(owner as CSBattleUnit).targetFilter;
			
			// Sorts hatredList by threat, highest first. The picks below walk tmpNeighborsInSkill
			// in the order the cell partition returned.
			hatredList.Sort(
				delegate(ThreatUnit ua, ThreatUnit ub) 
				{ 
					if (ua.threat > ub.threat) return -1; 
					if (ua.threat == ub.threat) return 0; 
					return 1; 
				}
				);
			
			// A new array is allocated on every call and handed out unchanged by GetMultTargets.
			multTargets=new int[total];
			int count=0;
			//排除死亡目标
			avalidMultTarget = 0;
			
			bool checkAvioded = false;
			// Units in state 21 are skipped only for range types 0, 5, 6 and 10.
			if(rangeType == 0 || rangeType == 5 || rangeType == 6 || rangeType == 10)
			{
				checkAvioded = true;
			}
				
			for(int i=0;i<neighborLenInSkill && count < total;++i)
			{
				CSBattleUnit unit=(owner.mgr.GetUnitByID(tmpNeighborsInSkill[i]));
				if(unit==null || unit.GetBool(9)|| ( unit.unitFilter & specialFilter) ==0 )
				{
					continue;
				}

				// 3. check is can hit the attack_all 
				if((owner as CSBattleUnit).StateCtrl.HasSimpleState(20))
					if(unit.GetBool(25))
						continue;
				if(checkAvioded && unit.StateCtrl.HasSimpleState(21))
				{
					continue;	
				}
				// The owner never becomes its own target, even when its filter matches.
				if(owner.netID != tmpNeighborsInSkill[i])
				{
					multTargets[count] = unit.netID;	
					avalidMultTarget++;
					count++;
				}
				
			}
			
			// Fills the remaining slots by repeating earlier picks in a cycle. Example: total 5
			// with picks a and b gives a, b, a, b, a, while avalidMultTarget stays 2. With no
			// picks the array keeps its zeros.
			if(total > count && count > 0)
			{
				int lessCount = 0;
				while(count < total)
				{
					multTargets[count] = multTargets[lessCount];
					count++;
					lessCount++;
				}
			}
		}
		
		public int GetAvalidMultTargetsCount()
		{
			return avalidMultTarget;
		}
		
		public int[] GetMultTargets()
		{
			return multTargets;
		}
		
		
		public int NeedReselectTarget()
		{
			if(NeedForceReselect())
				return 1;
			if(targetlockTimer>0)
			{
				return 0;
			}
			
			bool ownerSkipTimeout=(owner as CSBattleUnit).StateCtrl.HasState(2);
			// Reselects when the delay ran out and the owner lacks state 2, or when the target has
			// bool 9, or when the owner is in state 20 and the target has bool 25, or when the
			// target's attr 70 is non-zero.
			bool needTimeOutOrDeadReselect=(reselectTargetTick<=0 && !ownerSkipTimeout)||(curTarget!=null&&curTarget.GetBool(9))
			                               ||(curTarget!=null&&(owner as CSBattleUnit).StateCtrl.HasSimpleState(20)&&curTarget.GetBool(25))
			                               ||(curTarget!=null&&((int)curTarget.AttrContainer.GetVal(70)!=0));
			bool needTargetorReselect=needTimeOutOrDeadReselect;
			return needTargetorReselect?1:0;
		}
		
		internal override void Update (double deltaTime)
		{
			
		}
		internal override void Init (CSBattleObj owner)
		{
			base.Init(owner);
			ownerAsBattleUnit=owner as CSBattleUnit;
			unitsDesc=CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);
		}
		
		
		public void ManualUpdate(double deltaTime)
		{
			// Skips non-summon units of team index 1 unless position state 1 is 2. The early
			// return comes before BeginProfile, so profiler begin and end calls stay paired.
			int campType = owner.LuaData.GetUnitPosStates(1);
			if (campType != 2 && ownerAsBattleUnit.IsSummonUnit() == false && ownerAsBattleUnit.teamIdx == 1)
				return;
			
			CSU1Profiler.BeginProfile("CSBUCTargetLogic:ManualUpdate");
			CSU1Profiler.BeginProfile("CSBUCTargetLogic:ManualUpdate if NeedReselectTarget");
			if(NeedReselectTarget()>0)
			{
				ReselectTarget();
				// A fresh selection clears any lock.
				targetlockTimer=0;
			}
			CSU1Profiler.EndProfile();
			reselectTargetTick-=deltaTime;
			
			
			// Decremented only while positive, so a slightly negative value simply counts as
			// expired.
			if(targetlockTimer > 0)
				targetlockTimer=targetlockTimer-deltaTime;
			
			checkMeetEnemyTimer+=deltaTime;
			// The enemy scan runs once more than 2 seconds have built up. meetEnemyCount keeps the
			// last result in between.
			if(checkMeetEnemyTimer > checkMeetEnemyTick)
			{
				checkMeetEnemyTimer=0;
				CSU1Profiler.BeginProfile("CSBUCTargetLogic:ManualUpdate TargetFilterToFilterInCellPartition");
				int unitTagetType, unitID;
				CSSkillTargetProc.TargetFilterToFilterInCellPartition(128,(int)owner.LuaData.GetUnitAttr(52), out unitTagetType, out unitID);
				CSPoint2D myPos=owner.GetCurPos();
				double visionRange=owner.LuaData.GetUnitAttr(38)+owner.LuaData.GetUnitAttr(40)*2;	
				CSU1Profiler.EndProfile();
				CSU1Profiler.BeginProfile("CSBUCTargetLogic:ManualUpdate GetUnitInCircle");
				meetEnemyCount=owner.mgr.cellpartition.GetUnitInCircle(myPos.x,myPos.y,visionRange,ref(tmpNeighborsInVisionForMeetEnemy),unitTagetType,unitID,0, false);
				CSU1Profiler.EndProfile();
			}
			JudgeTargetInRange();
			CSU1Profiler.EndProfile();
		}
		
		CSCUnitSDesc unitsDesc;
		CSBattleUnit ownerAsBattleUnit;
		private bool NeedForceReselect()
		{
			if(curTarget==null)
			{
				return false;
			}
			
			// A non-zero attr 70 forces a reselect even while the lock timer runs.
			if(curTarget.AttrContainer.GetVal(70)!=0)
			{
				return true;
			}
			
			if(targetlockTimer>0)
			{
				return false;
			}
			
			// A target that no longer passes the unit's ai_target_filter must be replaced.
			if(!CSSkillTargetProc.TargetProp(curTarget, unitsDesc.ai_target_filter, (owner as CSBattleUnit),0))
			{
				return true;
			}
			return false;
		}
		
		public void LockTarget(int targetNetID, double time)
		{

			CSBattleObj owner = this.owner;
			CSBattleUnit target = owner.mgr.GetUnitByID(targetNetID);
			if(target == null)
			{	
				return;
			}
			double selfSize = owner.LuaData.GetUnitAttr(53);
			
			CSCUnitSDesc unit = CSCGameDB.GetInstance().GetUnitSDesc(target.resID);
			
			if((int)owner.LuaData.GetUnitAttr(84) == 2)
				selfSize=selfSize+owner.LuaData.GetUnitAttr(39);
			
			// Example: attr 53 of 3 with both description radii at 0.5 gives 4, so the lock takes
			// effect only when the target is strictly closer than 4.
			double ranged = selfSize + unit.radius + unitsDesc.radius;
			if (CSPoint2D.DistanceSqr(owner.GetCurPos(), target.GetCurPos()) < ranged * ranged) {
				targetlockTimer = time;
				curTarget = owner.mgr.GetUnitByID (targetNetID);
			}
		}
		
		public bool IsTargetInRange()
		{
			return targetInRange;
		}
		private bool JudgeTargetInRange()
		{
			CSBattleUnit curTarget=this.curTarget;
			CSBattleObj owner=this.owner;
			if(curTarget==null)
			{
				targetInRange=false;
				return false;
			}
			CSPoint2D targetPos=curTarget.GetCurPos();
			CSPoint2D myPos=owner.GetCurPos();
			CSCUnitSDesc targetUnitSDesc=CSCGameDB.GetInstance().GetUnitSDesc(curTarget.resID);
			double selfSize=owner.LuaData.GetUnitAttr(53);
			
			if((int)owner.LuaData.GetUnitAttr(84) == 2)
				selfSize=selfSize+owner.LuaData.GetUnitAttr(39);
			
			double range=selfSize+targetUnitSDesc.radius+unitsDesc.radius ;
			// Message 5 is sent only when the target moves from out of range to in range, not on
			// every frame it stays there.
			if(CSPoint2D.DistanceSqr(targetPos,myPos)<range*range)
			{
				if(!targetInRange)
				{
					targetInRange=true;
					owner.SendMsg(5,null);
				}
				return true;
			}
			targetInRange=false;
			return false;
		}
		
		public CSBattleUnit GetTarget()
		{
			return curTarget;
		}
		
		
		/// <summary>
		/// 是否发现了敌方单位
		/// </summary>
		/// <returns></returns>
		public bool HasMeetEnemy()
		{
			// Reflects the last enemy scan in ManualUpdate, which can be up to about two seconds
			// old.
			return meetEnemyCount>0;
		}
	}
}
