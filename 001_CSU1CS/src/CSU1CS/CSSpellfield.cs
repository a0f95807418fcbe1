/*
 * Models a spell field spawned by a unit. It takes its team, player and owner from that unit and
 * stays dormant until Lua reports its netID. On its first update after that, it applies the queued
 * buffs for the full original lifetime and copies four attributes from the owner. Its lifetime
 * then counts down on each update, and the field deactivates when the time runs out.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    public class CSSpellfield : CSBattleObj
    {
        public bool isActive;
        public int TeamIdx;

        public int id = -1;
        public void SetID(int id)
        {
            this.id = id;
        }

        public CSBattleUnit owner;
        /// <summary>
        /// lifeTime counts down in OnUpdate, while oLifeTime keeps the starting value as the
        /// duration for every queued buff.
        /// </summary>
        double lifeTime = -1;
        double oLifeTime = -1;

        bool buffCanAdd = false;
        bool luaInited = false;
        public int skillID = -1;
        public int mainBuffID = 0;
        /// <summary>
        /// Buff IDs queued here are applied only on the first update after FreshNetIDFromLua, and
        /// the list is then cleared.
        /// </summary>
        public List<int> buffToBeAdd = new List<int>();

        public CSSpellfield(CSBattleUnit owner, CSPoint2D spawnPoint, int teamIdx, CSPoint2D dir, double lifeTime, int targetResID, int noHeight, int skillID)
            : base(owner.mgr)
        {
            // objType 1 makes CSBuffMapCalc treat this object as a spell field when it fetches the
            // buff controller.
            objType = 1;
            isActive = true;
            this.owner = owner;
            // These assignments use the owner's team and player; the teamIdx and dir arguments are
            // not used.
            TeamIdx = (int)owner.AttrContainer.GetVal(52);
            playerIdx = (int)owner.AttrContainer.GetVal(83);

            BuffCtrl = AddComp<CSBuffCtrl>();
            Movement = AddComp<CSMovement>();
            EventQueue = AddComp<CSBUCEventQueue>();
            AttrContainer = AddComp<CSAttrContainer>();

            this.lifeTime = lifeTime;
            oLifeTime = lifeTime;
            Movement.StopAtPosition(spawnPoint);
            resID = -1;
            this.skillID = skillID;
        }

        public void Clear()
        {
            BuffCtrl = null;
            Movement = null;
            EventQueue = null;
            AttrContainer = null;
            LuaData.DisableWrite();
        }

        public override void OnUpdate(double deltaTime)
        {
            // Nothing runs, not even the lifetime countdown, until FreshNetIDFromLua has been
            // called, nor once the field is inactive.
            if (!isActive || !luaInited)
            {
                return;
            }

            base.OnUpdate(deltaTime);

            if (buffCanAdd)
            {
                for (int i = 0; i < buffToBeAdd.Count; i++)
                {
                    BuffCtrl.AddBuff(buffToBeAdd[i], oLifeTime, owner, owner.netID, skillID, 1, 0, 0);
                    // mainBuffID records the first buff applied, keeping any non-zero value that
                    // was set earlier.
                    if (mainBuffID == 0)
                    {
                        mainBuffID = buffToBeAdd[i];
                    }
                }
                buffCanAdd = false;
                buffToBeAdd.Clear();

                // 增加对技能范围和光环范围修改的选项
                AttrContainer.SetVal(207, owner.AttrContainer.GetVal(207));
                AttrContainer.SetVal(107, owner.AttrContainer.GetVal(107));

                AttrContainer.SetVal(221, owner.AttrContainer.GetVal(221));
                AttrContainer.SetVal(121, owner.AttrContainer.GetVal(121));
            }

            lifeTime -= deltaTime;
            // Deactivation only takes effect from the next update; buffs still tick once in this
            // one.
            if (lifeTime <= 0)
            {
                isActive = false;
            }

            BuffCtrl.ManualUpdate(deltaTime);

        }

        internal void FreshNetIDFromLua(int netID)
        {
            // The netID arrives from Lua after construction. This call also arms the one-time buff
            // application and lets OnUpdate run.
            this.netID = netID;
            buffCanAdd = true;
            luaInited = true;
        }
    }
}
