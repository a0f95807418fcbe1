/*
 * Tracks whether a unit's manual skill may be cast. Each Update recomputes a player-side ready
 * flag and publishes it to Lua. A cast request from the player arms mCanCastManualSkill for 3
 * seconds, and either the unit's own UNIT_USE_MANUAL_SKILL message or the timeout clears it.
 * Requests can carry a delay that Update counts down before applying.
 */
using UnityEngine;

namespace CSU1CS
{
    public class CSBUCManualSkillCtrl : CSBUCBase
    {
        public CSBUCManualSkillCtrl()
            : base()
        {
        }

        /// <summary>
        /// Requires the owner to be a battle unit with a skill pool; the skill id and description
        /// come from the pool and the player's modified data.
        /// </summary>
        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
            ownerAsBattleUnit = owner as CSBattleUnit;
            mSkillInstPool = ownerAsBattleUnit.SkillInstPool;
            mManualSkillID = mSkillInstPool.GetManualSkillID();          
            mSkillSDesc = owner.mgr.GetSkillSDescFromPlayerDBModifier(owner.playerIdx, mManualSkillID);
        }

        public bool PlayerManualSkillReady() { return mPlayerManualSkillReady; }
        public bool PlayerManualSkillReadyCheck()
        {
            CSBattleUnitArrayPool.RecycleArrSkill();
            if (mSkillSDesc == null)
            {
                return false;
            }
            else
            {
                if(owner.LuaData.HasSimpleState(SIMP_STATE.SS_SILENCE))
                {
                    return false;
                }
                // Ready only at exactly full HP with the cooldown at zero or below; silence or a
                // missing description makes it false.
                if(owner.LuaData.GetUnitAttr(UNIT_ATTR.CURHP) == owner.LuaData.GetUnitAttr(UNIT_ATTR.MAXHP) && mSkillInstPool.GetManualSkillCD() <= 0)
                {
                    return true;
                }
                return false;
            }
        }
        public bool UnitManualSkillReady() { return mCanCastManualSkill; }
        void OnPlayerCastManualSkill()
        {
            // Ignored unless the last Update found the player side ready and no cast is already
            // armed, so a repeated request inside the 3 second window does nothing.
            if(!mPlayerManualSkillReady || mCanCastManualSkill)
            {
                return;
            }

            mCanCastManualSkill = true;
            // Window in seconds after which Update disarms the cast if the unit has not used it.
            mManualSkillReadyTime = 3;         
            if (mSkillSDesc == null)
            {
                return;
            }
            // Unless the skill is flagged not to, every running skill in the pool is broken.
            if (mSkillSDesc.not_break_other_skill == 0)
            {
                mSkillInstPool.BreakAll();
            }                 
        }

        public void OnMessagePlayerCastUnitSkill(int msg, int resID, double delay_time)
        {
            if(msg == (int)MSG_TYPE.REQ_PLAYER_SKILL_POSSIBLE
                && owner.resID == resID)
            {
                // A positive delay is stored and applied later by Update; it replaces any delay
                // still pending.
                if (delay_time > 0)
                {
                    mDelayTime = delay_time;
                }
                else
                {
                    OnPlayerCastManualSkill();
                }
            }
        }
        void OnUnitCastManualSkill()
        {
            mCanCastManualSkill = false;
        }

        internal override void OnMessage(int msg, object param)
        {
            if(msg == (int)MSG_TYPE.UNIT_USE_MANUAL_SKILL)
            {
                OnUnitCastManualSkill();
            }
        }

        internal override void Update(double deltaTime)
        {
            // A unit without a manual skill id does no work here, and its share value is not
            // written.
            if(mManualSkillID == 0)
            {
                return;
            }
            else
            {
                if (mDelayTime > 0)
                {
                    mDelayTime -= deltaTime;
                    if (mDelayTime <= 0)
                    {
                        // Runs before the ready flag is recomputed, so the request is checked
                        // against the previous frame's value.
                        OnPlayerCastManualSkill();
                        mDelayTime = 0;
                    }
                }
                mPlayerManualSkillReady = PlayerManualSkillReadyCheck();
                owner.LuaData.SetShareValue(SHARE_VALUES.PLAYER_MANUAL_SKILL_READY, mPlayerManualSkillReady ? 1 : 0);
                
                if(mManualSkillReadyTime > 0)
                {
                    mManualSkillReadyTime -= deltaTime;
                    if (mManualSkillReadyTime <= 0)
                    {
                        mCanCastManualSkill = false;
                    }
                }
            }
        }

        bool mCanCastManualSkill = false;
        bool mPlayerManualSkillReady = false;
        CSSkillInstPool mSkillInstPool = null;
        double mDelayTime = 0;
        double mManualSkillReadyTime = 0;
        int mManualSkillID = 0;
        CSCSkillSDesc mSkillSDesc = null;
        CSBattleUnit ownerAsBattleUnit;
    }
}
