/*
 * Keeps one unit's buffs as entries that pair a pooled CSBUCBuffInst with caster and removal
 * flags, and mirrors every change to the owner's Lua data. AddBuff reuses the active entry with
 * the same buff ID or takes an instance from the free pool. Removal, per-frame updates, owner
 * clearing and skill-break messages end instances in place and then call SyncLua. Ended entries
 * stay in mBuffs, ignored by FindBuff, until Recycle moves their instances back to the pool.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    /// <remarks>
    /// BUFF模块：持有BUFF实例，按帧更新，并把BUFF ID和层数同步给Lua (pin 6)
    /// </remarks>
    public class CSBuffCtrl : CSBUCBase
    {
        /// <summary>
        /// Removal flags live here rather than on the instance because ManualUpdate and OnMessage
        /// test them directly.
        /// </summary>
        class BuffEntry
        {
            public CSBUCBuffInst inst;
            public int casterNetID;
            public int skillID;
            public bool removeOnCasterDead;
            public bool removeOnSkillBreak;
        }

        List<BuffEntry> mBuffs = new List<BuffEntry>();
        /// <summary>
        /// Pool of ended instances, reused last-in first-out by AddBuff.
        /// </summary>
        List<CSBUCBuffInst> mFreeInsts = new List<CSBUCBuffInst>();

        public CSBuffCtrl()
        {
        }

        BuffEntry FindBuff(int buffID)
        {
            for (int i = 0; i < mBuffs.Count; ++i)
            {
                // Inactive entries awaiting Recycle are skipped, so a buff ID matches at most the
                // live one.
                if (mBuffs[i].inst.IsActive() && mBuffs[i].inst.GetBuffID() == buffID)
                    return mBuffs[i];
            }
            return null;
        }

        /// <summary>
        /// 添加BUFF；已有同ID的BUFF时叠加层数并刷新时间
        /// </summary>
        public void AddBuff(int buffID, double time, CSBattleObj caster, int casterNetID, int skillID, int layer,
            int removeOnCasterDead = 0, int removeOnSkillBreak = 0)
        {
            // A spellfield caster is traced back to its owning unit for rootCaster; any other
            // non-unit caster leaves rootCaster null.
            if (caster == null)
                caster = owner;
            CSBattleUnit rootCaster = caster as CSBattleUnit;
            if (rootCaster == null && caster is CSSpellfield)
                rootCaster = (caster as CSSpellfield).owner;

            BuffEntry entry = FindBuff(buffID);
            if (entry == null)
            {
                entry = new BuffEntry();
                if (mFreeInsts.Count > 0)
                {
                    entry.inst = mFreeInsts[mFreeInsts.Count - 1];
                    mFreeInsts.RemoveAt(mFreeInsts.Count - 1);
                }
                else
                {
                    entry.inst = new CSBUCBuffInst(this);
                }
                // Every fresh or reused instance gets a new index from the battle allocator, while
                // a stacked buff keeps its current one.
                entry.inst.NewID(owner.mgr.BattleIDAlloc.AllocSkillInstIdx());
                mBuffs.Add(entry);
            }
            entry.casterNetID = casterNetID;
            entry.skillID = skillID;
            // Only the value 1 enables a flag, so 2 or -1 behave like 0.
            entry.removeOnCasterDead = removeOnCasterDead == 1;
            entry.removeOnSkillBreak = removeOnSkillBreak == 1;

            entry.inst.Begin(buffID, caster, owner, time, rootCaster, skillID, layer, removeOnCasterDead);
            SyncLua(buffID, entry.inst);
        }

        /// <summary>
        /// Lua 添加BUFF：施加者为自己
        /// </summary>
        public void AddBuffLua(int buffType, double finishTime, int layer, int skillSlot, int skillCellID, int buffDisappearOpID, int skillElement, int luaIDX)
        {
            // The caster is always this unit, and buffDisappearOpID becomes removeOnSkillBreak, so
            // only 1 ties the buff to a skill break.
            AddBuff(buffType, finishTime, owner, owner.netID, skillCellID, layer, 0, buffDisappearOpID);
        }

        /// <summary>
        /// 移除指定层数
        /// </summary>
        public void RemoveBuff(int buffID, int layer)
        {
            BuffEntry entry = FindBuff(buffID);
            if (entry == null)
                return;
            // If this removes the last layer the instance should report inactive, and SyncLua then
            // deletes the Lua entry instead of updating the layer.
            entry.inst.Remove(layer, 1);
            SyncLua(buffID, entry.inst);
        }

        public void RemoveBuffImmediately(int buffID)
        {
            BuffEntry entry = FindBuff(buffID);
            if (entry == null)
                return;
            entry.inst.End(1);
            SyncLua(buffID, entry.inst);
        }

        public void ClearBuff()
        {
            for (int i = 0; i < mBuffs.Count; ++i)
            {
                CSBUCBuffInst inst = mBuffs[i].inst;
                if (inst.IsActive())
                {
                    int buffID = inst.GetBuffID();
                    inst.End(0);
                    SyncLua(buffID, inst);
                }
            }
            // Everything was just ended, so this returns all instances to the pool and leaves
            // mBuffs empty.
            Recycle();
        }

        public bool HasBuff(int buffID)
        {
            return FindBuff(buffID) != null;
        }

        public int GetBuffLayer(int buffID)
        {
            BuffEntry entry = FindBuff(buffID);
            return entry != null ? entry.inst.GetLayer() : 0;
        }

        public void ManualUpdate(double deltaTime)
        {
            // Effects may add or remove buffs on this unit while it updates, so walk by index.
            for (int i = 0; i < mBuffs.Count; ++i)
            {
                BuffEntry entry = mBuffs[i];
                CSBUCBuffInst inst = entry.inst;
                if (!inst.IsActive())
                    continue;
                int buffID = inst.GetBuffID();
                // A caster counts as dead once the manager no longer finds its netID.
                if (entry.removeOnCasterDead && owner.mgr.GetUnitByID(entry.casterNetID) == null)
                    inst.End(0);
                else
                    inst.Update(deltaTime);
                // Only endings are synced here, and a layer change made inside Update is not
                // pushed to Lua by this loop.
                if (!inst.IsActive())
                    SyncLua(buffID, inst);
            }
            // Runs after the loop so RemoveAt never shifts entries still being visited.
            Recycle();
        }

        public void OnDestroy()
        {
            ClearBuff();
        }

        internal override void OnMessage(int msg, object param)
        {
            // 技能被打断时移除该技能加的BUFF
            if (msg == CSConst.CSBUMSG_SKILL_BREAK && param is CSBUCMsgParamSkillBreak)
            {
                int skillID = (param as CSBUCMsgParamSkillBreak).skillID;
                for (int i = 0; i < mBuffs.Count; ++i)
                {
                    BuffEntry entry = mBuffs[i];
                    // Ended entries stay in mBuffs until the next ManualUpdate or ClearBuff
                    // recycles them.
                    if (entry.removeOnSkillBreak && entry.skillID == skillID && entry.inst.IsActive())
                    {
                        int buffID = entry.inst.GetBuffID();
                        entry.inst.End(0);
                        SyncLua(buffID, entry.inst);
                    }
                }
            }
        }

        void SyncLua(int buffID, CSBUCBuffInst inst)
        {
            // Units without Lua data still run buffs, but nothing is mirrored.
            if (owner.LuaData == null)
                return;
            if (inst.IsActive())
                owner.LuaData.ModifyBuffLayer(buffID, inst.GetLayer());
            else
                owner.LuaData.RemoveBuff(buffID);
        }

        void Recycle()
        {
            // Walks backwards so RemoveAt does not skip the entry that slides into the freed slot.
            for (int i = mBuffs.Count - 1; i >= 0; --i)
            {
                if (!mBuffs[i].inst.IsActive())
                {
                    mFreeInsts.Add(mBuffs[i].inst);
                    mBuffs.RemoveAt(i);
                }
            }
        }
    }
}
