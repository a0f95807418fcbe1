/*
 * Turns battle events into records in a Lua table that Lua drains. Each public method packs its
 * arguments into a double array, sometimes adding the owner's netID or, through PointsOf, a
 * leading x and y, and hands the array to PushEvent. PushEvent appends one record after the last
 * one and moves the end marker. PinLuaMessageQueue must run first, because it stores the table,
 * sets the size limit and empties the queue; until then every push is dropped. The table and its
 * limit are the only state, and every method shares them.
 */
namespace CSU1CS
{
    /// <remarks>
    /// C#到Lua的事件队列 (pin 10 of each unit). Slot 1 holds the number of slots written after it;
    /// each record is the event id, the parameter count, then the parameters, and
    /// CSConst.C2L_MAGIC_NUMBER marks the end. Lua reads the records and sets slot 1 back to 0.
    /// </remarks>
    public class CSBUCEventQueue : CSBUCBase
    {
        /// <summary>
        /// Null until PinLuaMessageQueue runs; PushEvent checks it, so events raised earlier are
        /// dropped instead of throwing.
        /// </summary>
        LuaSafePinTB mMessageQueue;
        /// <summary>
        /// The exclusive upper bound on the slots a record may reach. It is set only when the table
        /// is pinned.
        /// </summary>
        int maxCount;

        public void PinLuaMessageQueue(LuaSafePinTB queue)
        {
            mMessageQueue = queue;
            maxCount = 100000;
            // Clearing the count makes the next record start at slot 2, whatever the table held
            // before.
            mMessageQueue.SetInt(1, 0);
        }

        // A record that would not fit is dropped, like CSBUCEventTrigger does.
        void PushEvent(int eventID, params double[] vals)
        {
            if (mMessageQueue == null)
                return;
            // Slot 1 counts the slots from 2 onward, so used + 2 is the slot holding the current
            // end marker, and the new record overwrites it.
            int used = mMessageQueue.GetInt(1);
            int idx = used + 2;
            // A record takes the id, the count, the values and the end marker, so its last slot is
            // idx + vals.Length + 2, which must stay below maxCount. With an empty queue and a
            // limit of 100000, at most 99995 values fit.
            if (idx + vals.Length + 2 >= maxCount)
                return;
            mMessageQueue.SetInt(idx++, eventID);
            mMessageQueue.SetInt(idx++, vals.Length);
            for (int i = 0; i < vals.Length; ++i)
                mMessageQueue.SetDouble(idx++, vals[i]);
            mMessageQueue.SetInt(idx, CSConst.C2L_MAGIC_NUMBER);
            // Example: with an empty queue, event E with values a and b fills slots 2 to 5 with E,
            // 2, a and b, puts the marker in slot 6 and sets slot 1 to 4, so the next record
            // starts at slot 6. Writing the count last means it never covers a slot that is not
            // yet filled.
            mMessageQueue.SetInt(1, idx - 2);
        }

        /// <summary>
        /// PointsOf((3, 4), 7, 8) returns [3, 4, 7, 8]: the point's coordinates come first and the
        /// other values keep their order.
        /// </summary>
        static double[] PointsOf(CSPoint2D pos, params double[] vals)
        {
            double[] all = new double[vals.Length + 2];
            all[0] = pos.x;
            all[1] = pos.y;
            vals.CopyTo(all, 2);
            return all;
        }

        /// <summary>
        /// The position is read when the event is queued, so the record holds where the owner stood
        /// at that moment.
        /// </summary>
        public void LuaCSEID_MOVE() { PushEvent(CSConst.CSEID_MOVE, owner.GetCurPos().x, owner.GetCurPos().y); }
        public void LuaCSEID_ATTACK(int targetID, int skillID, int instIdx, double x, double y) { PushEvent(CSConst.CSEID_ATTACK, targetID, skillID, instIdx, x, y); }

        /// <summary>
        /// 技能段：位置、本段的目标个数和目标ID
        /// </summary>
        public void LuaCSEID_ATTACK_STAGE(double x, double y, int[] targets, int count, int instIdx)
        {
            // The layout is x, y, instIdx, count, then count target ids, so instIdx comes before
            // count although the parameters list them the other way round. count must not exceed
            // targets.Length or the copy throws, and with a count of 0 only the first four values
            // are sent.
            double[] vals = new double[count + 4];
            vals[0] = x;
            vals[1] = y;
            vals[2] = instIdx;
            vals[3] = count;
            for (int i = 0; i < count; ++i)
                vals[i + 4] = targets[i];
            PushEvent(CSConst.CSEID_ATTACK_STAGE, vals);
        }

        public void LuaCSEID_ATTACK_STAGE(double x, double y, CSBattleUnit[] targets, int count, int instIdx)
        {
            int[] ids = new int[count];
            for (int i = 0; i < count; ++i)
                ids[i] = targets[i] != null ? targets[i].netID : 0;
            LuaCSEID_ATTACK_STAGE(x, y, ids, count, instIdx);
        }

        public void LuaCSEID_ACTION_BE_HIT(double dmg, int casterID, int targetID, int isBuff, int instID, int showNum, int beCri, int dropMine, int dropGold)
        {
            // The int arguments widen to double through the params array, so every value reaches
            // the table as a number.
            PushEvent(CSConst.CSEID_ACTION_BE_HIT, dmg, casterID, targetID, isBuff, instID, showNum, beCri, dropMine, dropGold);
        }

        public void LuaCSEID_ADD_EVIL_ENERGY(double num) { PushEvent(CSConst.CSEID_ADD_EVIL_ENERGY, num); }
        public void LuaCSEID_CHANGE_FLY_HEIGHT(int netID, double height) { PushEvent(CSConst.CSEID_CHANGE_FLY_HEIGHT, netID, height); }
        public void LuaCSEID_DEAD_FLY_BALL(int casterID) { PushEvent(CSConst.CSEID_DEAD_FLY_BALL, casterID); }
        public void LuaCSEID_EXECUTE_AI_NODE(int netID, int nodeID) { PushEvent(CSConst.CSEID_EXECUTE_AI_NODE, netID, nodeID); }
        public void LuaCSEID_HIDE_HEALTH_BAR(int hide) { PushEvent(CSConst.CSEID_HIDE_HEALTH_BAR, hide); }
        /// <summary>
        /// These methods put owner.netID into the record themselves instead of taking an id
        /// argument.
        /// </summary>
        public void LuaCSEID_JUMP_BEGIN() { PushEvent(CSConst.CSEID_GGG_JUMP_BEGIN, owner.netID); }
        public void LuaCSEID_JUMP_END() { PushEvent(CSConst.CSEID_GGG_JUMP_END, owner.netID); }
        public void LuaCSEID_RESET_OBJ_SCALE(int netID, double scale, double time) { PushEvent(CSConst.CSEID_RESET_OBJ_SCALE, netID, scale, time); }
        public void LuaCSEID_ROTATE(double x, double y, int isSmooth) { PushEvent(CSConst.CSEID_ROTATE, x, y, isSmooth); }
        public void LuaCSEID_SET_INVISIBLE_MAT_INDEX(int index) { PushEvent(CSConst.CSEID_SET_INVISIBLE_MAT_INDEX, index); }
        public void LuaCSEID_SET_OBJ_SCALE(int netID, double xScale, double yScale, double time) { PushEvent(CSConst.CSEID_SET_OBJ_SCALE, netID, xScale, yScale, time); }
        public void LuaCSEID_SET_OBJ_VISIBLE(int objID, int visible) { PushEvent(CSConst.CSEID_SET_OBJ_VISIBLE, objID, visible); }
        public void LuaCSEID_SIMPLE_STATE_OP(int stateID, int op, int count) { PushEvent(CSConst.CSEID_SIMPLE_STATE_OP, stateID, op, count); }
        public void LuaCSEID_SKILL_BREAK(int netID, int reason, int instIdx) { PushEvent(CSConst.CSEID_SKILL_BREAK, netID, reason, instIdx); }
        public void LuaCSEID_SKILL_STAGE_DEC(int sourceID, double x, double y, int id, int count) { PushEvent(CSConst.CSEID_SKILL_STAGE_DEC, sourceID, x, y, id, count); }
        public void LuaCSEID_TEAM_IDX_CHANGE(int flag, int netID, int teamIdx) { PushEvent(CSConst.CSEID_TEAM_IDX_CHANGE, flag, netID, teamIdx); }
        public void LuaCSEID_UNIT_DISAPPEAR_TO_ENEMY(int param) { PushEvent(CSConst.CSEID_UNIT_DISAPPEAR_TO_ENEMY, param); }

        public void LuaAddBattleArea(int op, int teamIdx, double duration, int shapeType, double x, double y, int areaType)
        {
            PushEvent(CSConst.C2L_ADD_AREA, op, teamIdx, duration, shapeType, x, y, areaType);
        }
        public void LuaCastHeroSkill(int playerIdx, int skillID) { PushEvent(CSConst.C2L_CAST_HERO_SKILL, playerIdx, skillID); }
        public void LuaCastHeroSkillByAI() { PushEvent(CSConst.C2L_CAST_HERO_SKILL_BYAI, owner.netID); }
        public void LuaChangeUnitIvisibleByBuff(int buffInstID, int param) { PushEvent(CSConst.C2L_CHANGE_INVISIBLE_UNIT_BY_BUFF, owner.netID, buffInstID, param); }
        public void LuaChangeUnitIvisibleBySkill(int skillInstIdx, int param) { PushEvent(CSConst.C2L_CHANGE_INVISIBLE_UNIT_BY_SKILL, owner.netID, skillInstIdx, param); }
        public void LuaRemoveUnitIvisibleByBuff(int buffInstID) { PushEvent(CSConst.C2L_REMOVE_INVISIBLE_UNIT_BY_BUFF, owner.netID, buffInstID); }
        public void LuaClientBornPos(int idx, double x, double y) { PushEvent(CSConst.C2L_CLIENT_BORN_POS, idx, x, y); }
        public void LuaCommanderSkillProc(int playerIdx, int skillID, int state) { PushEvent(CSConst.C2L_COMMANDER_SKILL_PROC, playerIdx, skillID, state); }
        public void LuaCommanderSkillStage(int playerIdx, int skillID, int targetID) { PushEvent(CSConst.C2L_COMMANDER_SKILL_STAGE, playerIdx, skillID, targetID); }
        public void LuaDestroyMySummons(int resID) { PushEvent(CSConst.C2L_DESTROY_MY_SUMMONS, owner.netID, resID); }
        public void LuaDestroySpellfield(int netID) { PushEvent(CSConst.C2L_DESTROY_SPELLFIELD_REAL, netID); }
        public void LuaOnMindCtrl(int netID, int casterID, int op) { PushEvent(CSConst.C2L_ON_MIND_CTRL, netID, casterID, op); }
        public void LuaOnNeutralUnitDamage(int netID, double beforeHP, double dmg) { PushEvent(CSConst.C2L_ON_NEUTRAL_UNIT_DAMAGE, netID, beforeHP, dmg); }
        public void LuaRecordDamage(int casterID, int targetID, double dmg, int beCri) { PushEvent(CSConst.C2L_RECORD_DMG, casterID, targetID, dmg, beCri); }
        public void LuaSkillEffApplyBySkill(int targetID, double x, double y, int stageID, int instIdx) { PushEvent(CSConst.C2L_SKILLEFF_APPLY_BY_SKILL, targetID, x, y, stageID, instIdx); }

        public void LuaSkillEffectSetPlayerState(int playerIdx, int removeList, int num, int p3, int p4, int p5, int p6, int p7, int p8, int team)
        {
            // Ten values in parameter order, so the record uses 12 slots before its end marker.
            PushEvent(CSConst.C2L_SKILL_EFFECT_SET_PLAYER_STATE, playerIdx, removeList, num, p3, p4, p5, p6, p7, p8, team);
        }

        public void LuaSpawnSpellfield(CSPoint2D pos, int teamIdx, int spellFieldIdx, CSPoint2D dir, int ownerID, int targetResID, int noHeight)
        {
            // The payload is nine values: pos.x, pos.y, teamIdx, spellFieldIdx, dir.x, dir.y,
            // ownerID, targetResID and noHeight.
            PushEvent(CSConst.C2L_SPAWN_SPELLFIELD_REAL, PointsOf(pos, teamIdx, spellFieldIdx, dir.x, dir.y, ownerID, targetResID, noHeight));
        }

        public void LuaSummonBattleUnit(int resID, CSPoint2D bornPos, CSPoint2D bornPosOffset, int spawnSkillID, int casterID, int buffID1, int buffID2,
            bool removeOnUnitDead, int limit, int inheritAttrID, double inheritAttrVal, double inheritAttrRatio, int additionAttrID, double additionAttrVal, double additionAttrRatio)
        {
            // Eighteen values in all: bornPos.x and bornPos.y, then resID, bornPosOffset.x and
            // bornPosOffset.y, then the remaining arguments in order with removeOnUnitDead sent as
            // 1 or 0, and owner.netID last.
            PushEvent(CSConst.C2L_SUMMON_UNIT, PointsOf(bornPos, resID, bornPosOffset.x, bornPosOffset.y, spawnSkillID, casterID, buffID1, buffID2,
                removeOnUnitDead ? 1 : 0, limit, inheritAttrID, inheritAttrVal, inheritAttrRatio, additionAttrID, additionAttrVal, additionAttrRatio, owner.netID));
        }

        public void LuaSummonNeutralUnit(int resID, CSPoint2D bornPos, int buff1, int buff2, int ownerID)
        {
            PushEvent(CSConst.C2L_SUMMON_NEUTRAL_UNIT, PointsOf(bornPos, resID, buff1, buff2, ownerID));
        }

        public void LuaUnitDead(int killerID, int skillID) { PushEvent(CSConst.C2L_UNITDEAD, owner.netID, killerID, skillID); }
        public void LuaUnitSetAttacker(int netID, int attackerID) { PushEvent(CSConst.C2L_SETATTACKER, netID, attackerID); }
        public void LuaUnitSetReasonCauseDeath(int reason) { PushEvent(CSConst.C2L_UNIT_SET_REASON_CAUSE_DEATH, owner.netID, reason); }
        public void LuaUnitSuicide(int reason, int deadEffectID, int skillID) { PushEvent(CSConst.C2L_UNIT_SUICIDE, owner.netID, reason, deadEffectID, skillID); }
        /// <summary>
        /// Here the unit comes from the netID argument rather than from owner, so the record may
        /// name a unit other than the owner.
        /// </summary>
        public void GridPosReset(int netID) { PushEvent(CSConst.C2L_GRID_POS_RESET, netID); }
    }
}
