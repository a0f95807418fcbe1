/*
 * Turns component messages into unit state flags in the owner's Lua shared data and manages two
 * further kinds of state. Simple states are counters: SetSimpleState raises one and
 * RemoveSimpleState lowers it, and both report through message 18 and the event queue. Special
 * states carry a level, a data list and a timer in specialStateDatas, plus a buff whose id is the
 * state id plus 100. Update counts those timers down and clears expired states from both the
 * dictionary and Lua. Every write goes through CSBUCLuaSharedData, so after DisableWrite the
 * stored flags and counts stop changing.
 */
using System;
using System.Collections.Generic;

namespace CSU1CS
{
    public class CSStateCtrl : CSBUCBase
    {
        public class SpecialStateData
        {
            public int id;
            public int level;
            public double timer;
            public List<int> data = new List<int>();
        }
        private CSBUCLuaSharedData mLuaData;

        // 为了便捷 放Controller里 后续有机会放msg或其他
        private Dictionary<int, SpecialStateData> specialStateDatas = new Dictionary<int, SpecialStateData>();

        /// <summary>
        /// Holds keys of expired entries gathered during the loop. A Dictionary cannot be changed
        /// while foreach runs over it, so removal waits for the second loop.
        /// </summary>
        private List<int> _tmpRmArray = new List<int>();

        public CSStateCtrl() { }

        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
            mLuaData = owner.LuaData;
        }

        internal override void Update(double delta)
        {
            base.Update(delta);
            _tmpRmArray.Clear();
            foreach (var kvp in specialStateDatas)
            {
                kvp.Value.timer -= delta;
                if (kvp.Value.timer <= 0)
                {
                    _tmpRmArray.Add(kvp.Key);
                }
            }

            // Expiry clears only the dictionary entry and the Lua flag; the buff added with the
            // state is not removed here.
            for (int i = 0; i < _tmpRmArray.Count; i++)
            {
                specialStateDatas.Remove(_tmpRmArray[i]);
                mLuaData.SpecialStateRemove(_tmpRmArray[i]);
            }
        }

        private void SetState(int state, double time)
        {
            mLuaData.UnitStateSet(state);
        }

        private void RemoveState(int state)
        {
            mLuaData.UnitStateRemove(state);
        }

        public bool HasState(int state)
        {
            return mLuaData.HasState(state);
        }

        private void ClearSimpleState()
        {

        }

        /// <summary>
        /// Maps messages onto the five state ids. Message 9 sets 2 and clears 3; 10 clears 2; 13,
        /// 19, 25 and 26 set 3; 7 clears 3; 16 clears 3 and sets 5; 21 clears 5; and 42 sets 1
        /// while clearing 2 and 3. State 1 is the flag CSBUCSummonCtrl and CSMultTargetsLogic use
        /// to drop a unit.
        /// </summary>
        internal override void OnMessage(int msg, Object param)
        {
            switch (msg)
            {
                case 9:
                    SetState(2, -1);
                    RemoveState(3);
                    break;
                case 10:
                    RemoveState(2);
                    break;
                case 13:
                    SetState(3, -1);
                    break;
                case 19:
                    SetState(3, -1);
                    break;

                case 42:
                    SetState(1, -1);
                    RemoveState(3);
                    RemoveState(2);
                    ClearSimpleState();
                    break;
                case 7:
                    RemoveState(3);
                    break;
                case 1:
                    // The cast throws unless param is a CSBUCMsgParamTargetChg. The first real
                    // target sets state 4 and notifies trigger 1, and every target change, real or
                    // not, notifies trigger 2.
                    var chg = (CSBUCMsgParamTargetChg)param;
                    if (!HasState(4) && !chg.notRealtarget)
                    {
                        SetState(4, -1);
                        (owner as CSBattleUnit).SkillInstPool.NoticeTriggerSkill(1);

                    }
                    (owner as CSBattleUnit).SkillInstPool.NoticeTriggerSkill(2);
                    break;
                case 16:
                    RemoveState(3);
                    SetState(5, -1);
                    break;

                case 21:
                    RemoveState(5);
                    break;

                case 25:
                    SetState(3, -1);
                    break;

                case 26:
                    SetState(3, -1);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Raises the count by one; for example, a count of 1 becomes 2 and the event reports 2.
        /// With writes disabled the count stays the same, but message 18 and the event are still
        /// sent.
        /// </summary>
        public void SetSimpleState(int stateID)
        {
            var num = mLuaData.SimpleStateGet(stateID);
            mLuaData.SimpleStateSet(stateID, num + 1);
            owner.SendMsg(18, CSBUCMsgParamSimpStateOP.Alloc(stateID, true));
            owner.EventQueue.LuaCSEID_SIMPLE_STATE_OP(stateID, 1, num + 1);
        }

        /// <summary>
        /// removeAll zeroes the count; otherwise a positive count drops by one and zero stays zero.
        /// Message 18 with false goes out only once the count is zero: from a count of 2, one call
        /// sends nothing and the second call sends it. The event is sent every time.
        /// </summary>
        public void RemoveSimpleState(int stateID, bool removeAll = false)
        {
            var num = mLuaData.SimpleStateGet(stateID);
            if (removeAll)
            {
                mLuaData.SimpleStateSet(stateID, 0);
            }
            else if (num > 0)
            {
                mLuaData.SimpleStateSet(stateID, num - 1);
            }

            if (!HasSimpleState(stateID))
                owner.SendMsg(18, CSBUCMsgParamSimpStateOP.Alloc(stateID, false));

            owner.EventQueue.LuaCSEID_SIMPLE_STATE_OP(stateID, 3, 0);
        }

        public bool HasSimpleState(int stateID)
        {
            return mLuaData.HasSimpleState(stateID);
        }

        /// <summary>
        /// Example: special state 3 uses buff 103.
        /// </summary>
        public static int SpecialStateID2SpecialStateBuff(int state)
        {
            return state + 100;
        }

        /// <summary>
        /// idx is 1-based, so idx 1 reads data[0], the data1 passed to TriggerSpecialState. A
        /// missing state or an out-of-range index gives 0.
        /// </summary>
        public int GetSpecialStateData(int state, int idx)
        {
            if (specialStateDatas.ContainsKey(state) && idx > 0 && idx <= specialStateDatas[state].data.Count)
                return specialStateDatas[state].data[idx - 1];

            return 0;
        }

        /// <summary>
        /// A null caster does nothing. The Lua flag is set on every call, but stored data changes
        /// only for a new state or a higher level, so a repeat at the same or lower level keeps the
        /// old timer. Example: with level 2 active and 1 second left, a level 2 trigger for 5
        /// seconds still leaves 1 second. A higher level replaces the data, the timer and the buff.
        /// </summary>
        public void TriggerSpecialState(int state, double time, CSBattleObj caster, int level, int data1)
        {
            if (caster == null)
                return;

            mLuaData.SpecialStateSet(state);
            if (!specialStateDatas.ContainsKey(state))
            {
                SpecialStateData dat = new SpecialStateData();
                dat.id = state;
                dat.data.Add(data1);
                dat.level = level;
                dat.timer = time;
                specialStateDatas.Add(state, dat);
                owner.BuffCtrl.AddBuff(SpecialStateID2SpecialStateBuff(state), time, caster, caster.netID, -1, 1, 0, 0);
            }
            else
            {
                if (level > specialStateDatas[state].level)
                {
                    specialStateDatas[state].level = level;
                    specialStateDatas[state].data[0] = data1;
                    specialStateDatas[state].timer = time;
                    int buffid = SpecialStateID2SpecialStateBuff(state);
                    owner.BuffCtrl.RemoveBuff(buffid, 1);
                    owner.BuffCtrl.AddBuff(SpecialStateID2SpecialStateBuff(state), time, caster, caster.netID, -1, 1, 0, 0);
                }

            }
        }

    }

}
