/*
 * Tracks and removes the spell fields a battle unit places, and passes unit-summon and
 * summon-destroy requests to the owner's event queue for the Lua side to carry out.
 * SummonSpellField registers a field with the shared SpellFieldMgr. When the field should die with
 * its caster, the index it gets back is kept in spellFields. DestroySpellField and the destroy
 * message (id 2) handled in OnMessage remove those indexes again. Init must run before any other
 * call, because it creates every collection and caches the owner as a CSBattleUnit.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
namespace MELVAREX
{
	public class CSBUCSummonCtrl:CSBUCBase
	{
		private UnorderedDict<int,CSBattleUnit> managedSummonUnits;
		private List < int > spellFields;
		private bool hasDestroyed;
		private Dictionary<int,int> tmpSkillSummonDic;
		private List<CSBattleUnit> tmpAliveSummons;
		private CSBattleUnit ownerAsBattleUnit;
		
		public CSBUCSummonCtrl()
		{
			
		}
		
		
		
		internal override void Init (CSBattleObj owner)
		{
			base.Init(owner);
			ownerAsBattleUnit = owner as CSBattleUnit;
			spellFields = new List< int>();
			managedSummonUnits = new UnorderedDict<int, CSBattleUnit>();
			tmpSkillSummonDic = new Dictionary<int,int>();
			tmpAliveSummons = new List<CSBattleUnit>();
			hasDestroyed = false;
		}
		
		public CSSpellfield GetSpellFieldByIdx(int idx)
		{
			return ownerAsBattleUnit.mgr.SpellFieldMgr.GetSpellField(idx);
		}
		
		/// <summary>
		/// Drops each managed unit whose Lua data reports state 1, removing through the
		/// dictionary's own iterator so the walk stays valid.
		/// </summary>
		internal override void Update (double deltaTime)
		{
			managedSummonUnits.BeginItr();
			CSBattleUnit curUnit;
			
			while(managedSummonUnits.NextItr(out curUnit))
			{
				if(curUnit.LuaData.HasState(1))
				{
					managedSummonUnits.Remove();
				}
			}
		}
		
		public void SpellFieldPinTableFromLua(int spellDFieldIdx,int netID)
		{
			CSSpellfield field=GetSpellFieldByIdx(spellDFieldIdx);
			// Null when the index no longer maps to a field, and then nothing is pinned. The pin
			// table is built before its C# event queue is fetched and pinned, and the net ID comes
			// last.
			if(field!=null)
			{
				field.LuaData.InitPinLuaTableForSpellField();
				field.EventQueue.PinLuaMessageQueue(field.LuaData.GetCSharpEventQueue());
				field.FreshNetIDFromLua(netID);
			}
			
		}
		
		/// When a skill summon spell field,we should  record the time spent on the field,
		/// and record its params such as range, over-time-effect and so on
		///time: time spent on the spellfield
		///addBuffs:some buff add to target on over-time
		///pos:the world pos of spellfiled
		///dir:target direction
		///removeOnUnitDead:if the spell Field is be removed while source-unit is dead
		///targetResID:the target Type summoned by this spell field
		///noHeight:whether consider height in the calculation
		public void SummonSpellField(List<int> addBuffs,double time,CSPoint2D pos,CSPoint2D dir,bool removeOnUnitDead,int targetResID,int triggerSKillID,int noHeight)
		{
			// A caster that already got message 2 would leave such a field with nothing to clean
			// it up, so the request is dropped.
			if(removeOnUnitDead&&hasDestroyed)
				return;
			CSSpellfield field=new CSSpellfield(owner as CSBattleUnit,pos,(int)(owner as CSBattleUnit).AttrContainer.GetVal(52),dir,time,targetResID,noHeight,triggerSKillID);
			for(int i=0;i<addBuffs.Count;i++)
			{
				field.buffToBeAdd.Add(addBuffs[i]);
			}
			// This index identifies the field in spellFields, in the spawn event and in later
			// SpellFieldRemoved and RemoveSpellField calls.
			int idx=ownerAsBattleUnit.mgr.SpellFieldMgr.AddSpellField(field);
			//instanlize the spell field in unity renderer 
			owner.EventQueue.LuaSpawnSpellfield(pos,(int)owner.AttrContainer.GetVal(52),idx,dir,owner.netID,targetResID,noHeight);
			if(removeOnUnitDead)
				spellFields.Add(idx);
		}
		
		public void SpellFieldRemoved(int id)
		{
			spellFields.Remove(id);
		}
		
		public void SummonBattleUnit(int resID,CSPoint2D bornPos,int buffID1,int BuffID2,int inheritAttrID,double inheritAttrVal,double inheritAttrRatio,CSPoint2D bornPosOffset,int spawnSkillID,int additionAttrID,double additionAttrVal,double additionAttrRatio,bool removeOnUnitDead,int limit,int casterTeamIdx)
		{
			// Only queues the request, and the argument order differs from this method's
			// signature.
			owner.EventQueue.LuaSummonBattleUnit(resID,bornPos,bornPosOffset,spawnSkillID,casterTeamIdx,buffID1,BuffID2,removeOnUnitDead,limit,inheritAttrID,inheritAttrVal,inheritAttrRatio,additionAttrID,additionAttrVal,additionAttrRatio);
		}
		
		
		
		public void SummonNeutralUnit(int resID,CSPoint2D bornPos,int buff1,int buff2,int ownerNetID)
		{
			owner.EventQueue.LuaSummonNeutralUnit(resID,bornPos,buff1,buff2,ownerNetID);
		}
		
		public void DestroySpellField(int buffID)
		{
			// Walks backward so RemoveAt does not skip the entry after a removed one. Indexes
			// whose field is already gone are pruned along the way.
			for(int i=spellFields.Count-1;i>=0;i--)
			{
				CSSpellfield spellField=GetSpellFieldByIdx(spellFields[i]);
				if(spellField==null)
				{
					spellFields.RemoveAt(i);
				}
				else
				{
					if(spellField.isActive&&spellField.BuffCtrl.HasBuff(buffID))
					{
						ownerAsBattleUnit.mgr.SpellFieldMgr.RemoveSpellField(spellFields[i]);
						spellFields.RemoveAt(i);	
					}
				}
			}
		}
		
		internal override void OnMessage (int msgIdx, object args)
		{
			// Removes every field tracked with removeOnUnitDead and sets hasDestroyed, so later
			// requests of that kind are refused.
			if(msgIdx==2)
			{
				hasDestroyed = true;	
				for (int i = 0; i < spellFields.Count; i++) {
					// 移除该单位放置的所有技能场地
					ownerAsBattleUnit.mgr.SpellFieldMgr.RemoveSpellField (spellFields[i]);
				}
				spellFields.Clear ();
			}
		}
		
		
		
		public void DestroyBattleUnit(int resID)
		{
			
			owner.EventQueue.LuaDestroyMySummons(resID);
		}
		
	}
}
