/*
 * Tracks the spell fields a battle unit creates, and forwards summon and destroy requests for
 * units to the unit's event queue. SummonSpellField builds a field locally, registers it with the
 * manager and sends a spawn event. When the field should die with its creator, its index goes into
 * spellFields. Message 2 marks the owner destroyed and removes every tracked field, while
 * DestroySpellField removes only fields carrying a given buff; Update drops managed summons whose
 * state 1 flag is set.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    public class CSBUCSummonCtrl : CSBUCBase
    {
        private UnorderedDict<int, CSBattleUnit> managedSummonUnits;//召唤战斗单位

        private List<int> spellFields;//角色对应的法阵序号
        private bool hasDestroyed;

        private Dictionary<int, int> tmpSkillSummonDic;

        private List<CSBattleUnit> tmpAliveSummons;

        private CSBattleUnit ownerAsBattleUnit;


        public CSBUCSummonCtrl() { }

        /// <summary>
        /// The owner is expected to be a CSBattleUnit; otherwise ownerAsBattleUnit is null and the
        /// spell field methods fail.
        /// </summary>
        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
            this.ownerAsBattleUnit = owner as CSBattleUnit;
            spellFields = new List<int>();
            managedSummonUnits = new UnorderedDict<int, CSBattleUnit>();
            tmpSkillSummonDic = new Dictionary<int, int>();
            tmpAliveSummons = new List<CSBattleUnit>();

            hasDestroyed = false;
        }

        #region 法阵查询
        public CSSpellfield GetSpellFieldByIdx(int idx)
        {
            return this.ownerAsBattleUnit.mgr.SpellFieldMgr.GetSpellField(idx);
        }
        #endregion

        #region 这是实际用途

        /// <summary>
        /// Removal goes through the dictionary's own iteration cursor, dropping the entry the
        /// cursor is on rather than looking it up by key.
        /// </summary>
        internal override void Update(double deltaTime)
        {
            managedSummonUnits.BeginItr();
            CSBattleUnit battleUnit;
            while (managedSummonUnits.NextItr(out battleUnit))
            {
                // 移除所有走完的，这个应该不足以涵盖所有unit remove情况
                if (battleUnit.LuaData.HasState(1))
                {
                    managedSummonUnits.Remove();
                }
            }
        }

        /// <summary>
        /// The order matters: the reduced pinned tables must be created before their event queue
        /// table is fetched and pinned, or the queue would be handed a null or old table.
        /// </summary>
        public void SpellFieldPinTableFromLua(int spellDFieldIdx, int netID)
        {
            CSSpellfield aoeField = GetSpellFieldByIdx(spellDFieldIdx);
            if (aoeField != null)
            {
                aoeField.LuaData.InitPinLuaTableForSpellField();
                aoeField.EventQueue.PinLuaMessageQueue(aoeField.LuaData.GetCSharpEventQueue());
                aoeField.FreshNetIDFromLua(netID);
            }
        }

        /// <summary>
        /// Once the owner has handled message 2, fields meant to die with it are not created, since
        /// nothing would remove them later. Fields with removeOnUnitDead false are never put in
        /// spellFields and outlive the owner. Owner attribute 52, truncated to int, is passed both
        /// to the field and to the spawn event.
        /// </summary>
        public void SummonSpellField(List<int> addBuffs, double time, CSPoint2D pos, CSPoint2D dir, bool removeOnUnitDead, int targetResID, int triggerSKillID, int noHeight)
        {
            if (removeOnUnitDead && hasDestroyed)
            {
                return;
            }
            CSSpellfield aoeField = new CSSpellfield(owner as CSBattleUnit, pos, (int)(owner as CSBattleUnit).AttrContainer.GetVal(52), dir, time, targetResID, noHeight, triggerSKillID);
            for (int i = 0; i < addBuffs.Count; ++i)
            {
                aoeField.buffToBeAdd.Add(addBuffs[i]);
            }
            int spellDFieldIdx = ownerAsBattleUnit.mgr.SpellFieldMgr.AddSpellField(aoeField);
            owner.EventQueue.LuaSpawnSpellfield(pos, (int)owner.AttrContainer.GetVal(52), spellDFieldIdx, dir, owner.netID, targetResID, noHeight);

            if (removeOnUnitDead)
            {
                // 单位死亡时一并移除
                spellFields.Add(spellDFieldIdx);
            }
        }

        /// <summary>
        /// Removes the first matching index; an index that is not tracked is ignored.
        /// </summary>
        public void SpellFieldRemoved(int id)
        {
            spellFields.Remove(id);
        }

        public void SummonBattleUnit(int resID, CSPoint2D bornPos, int buffID1, int BuffID2, int inheritAttrID, double inheritAttrVal, double inheritAttrRatio,
        CSPoint2D bornPosOffset, int spawnSkillID, int additionAttrID, double additionAttrVal, double additionAttrRatio, bool removeOnUnitDead, int limit, int summonSkillCasterID)
        {
            // 通知客户端创建新单位
            owner.EventQueue.LuaSummonBattleUnit(resID, bornPos, bornPosOffset, spawnSkillID, summonSkillCasterID, buffID1, BuffID2, removeOnUnitDead, limit, inheritAttrID, inheritAttrVal, inheritAttrRatio, additionAttrID, additionAttrVal, additionAttrRatio);
        }

        public void SummonNeutralUnit(int resID, CSPoint2D bornPos, int buff1, int buff2, int ownerNetID)
        {
            owner.EventQueue.LuaSummonNeutralUnit(resID, bornPos, buff1, buff2, ownerNetID);
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not shift entries that have not been visited yet.
        /// Indices whose field no longer exists are pruned, while inactive fields and fields
        /// without buffID stay tracked.
        /// </summary>
        public void DestroySpellField(int buffID)
        {
            // 通过当前单位（工作单位）移除列表内（泛化单位）法阵
            for (int i = spellFields.Count - 1; i >= 0; i--)
            {
                CSSpellfield aoeField = GetSpellFieldByIdx(spellFields[i]);
                if (aoeField == null)
                {
                    spellFields.RemoveAt(i);
                }
                else if (aoeField.isActive && aoeField.BuffCtrl.HasBuff(buffID))
                {
                    ownerAsBattleUnit.mgr.SpellFieldMgr.RemoveSpellField(spellFields[i]);
                    spellFields.RemoveAt(i);
                }
            }
        }
        #endregion


        /// <summary>
        /// Only message 2 is handled. The flag set here makes later SummonSpellField calls with
        /// removeOnUnitDead return early.
        /// </summary>
        internal override void OnMessage(int msgIdx, object args)
        {
            if (msgIdx == 2)
            {
                hasDestroyed = true;
                for (int i = 0; i < spellFields.Count; ++i)
                {
                    ownerAsBattleUnit.mgr.SpellFieldMgr.RemoveSpellField(spellFields[i]);
                }
                spellFields.Clear();
            }
        }

        public void DestroyBattleUnit(int resID)
        {
            owner.EventQueue.LuaDestroyMySummons(resID);
        }
    }

    /// <summary>
    /// Pairs a unit net id with a threat value.
    /// </summary>
    class ThreatUnit
    {
        public int netID;
        public int threat;

        public ThreatUnit(int netID, int threat)
        {
            this.netID = netID;
            this.threat = threat;
        }
    }
}
