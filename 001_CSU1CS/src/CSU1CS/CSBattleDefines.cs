// Constant holders of the battle logic. Values come from CSConst and from the literals of the
// twin lines in the other copy of each file; the rest are chosen to be distinct within their set.
namespace CSU1CS
{
    public static class CSCommonConst
    {
        /// <summary>
        /// The twelve move states take 0 through 11 without gaps, so 12 is the next free value.
        /// </summary>
        public const int CS_MOVE_STATE_STAY = 0;
        public const int CS_MOVE_STATE_RUNNING = 1;
        public const int CS_MOVE_STATE_WANDERING = 2;
        public const int CS_MOVE_STATE_FOLLOW_FRONT = 3;
        public const int CS_MOVE_STATE_SKILL_MOVE = 4;
        public const int CS_MOVE_STATE_FOLLOW_TEAM_PATROL = 5;
        public const int CS_MOVE_STATE_SET_POS = 6;
        public const int CS_MOVE_STATE_ROUND_WANDERING = 7;
        public const int CS_MOVE_STATE_TELEPORT = 8;
        public const int CS_MOVE_STATE_CUR_POS_STABBED = 9;
        public const int CS_MOVE_STATE_CIRCULAR = 10;
        public const int CS_MOVE_STATE_CUR_POS_JUMP_UP = 11;
        /// <summary>
        /// CS_OBJ_TYPE_UNIT and CS_MOVE_BLOCK_TYPE_NO both equal 0, the same value as
        /// CS_MOVE_STATE_STAY, so the value alone does not tell these apart; only the field it was
        /// read from does.
        /// </summary>
        public const int CS_OBJ_TYPE_UNIT = 0;
        public const int CS_MOVE_BLOCK_TYPE_NO = 0;
        public const int CS_SKILL_BREAK_BY_MOVE = 1;
        // No file holds these two: 4 and 128 are guesses (the unit filter's ARMY and BUILDING bits,
        // which CSMovement.UpdateCollide asks the cell partition for).
        public const int CS_UNIT_TYPE_NORMAL_UNIT = 4;
        public const int CS_UNIT_TYPE_BUILDING = 128;
    }

    /// <summary>
    /// The message ids are listed out of order (19, 26, 25, 21, 7, 27, 10) but are all distinct, so
    /// a new id has to avoid each of them.
    /// </summary>
    public static class BattleMsgDefine
    {
        public const int CSBATTLE_MSG_DBG_SET_MOVE_TO_FRONT = 19;
        public const int CSBATTLE_MSG_DBG_SET_MOVE_TO_POS = 26;
        public const int CSBATTLE_MSG_DBG_SET_MOVE_TO_TEAM_FRONT_PATROL = 25;
        public const int CSBATTLE_MSG_BATTLE_STOP_SKILL_MOVE = 21;
        public const int CSBATTLE_MSG_UNIT_MOVING_STOPED = 7;
        public const int CSBATTLE_MSG_DBG_SET_STOP_MOVE_TO_POS = 27;
        public const int CSBATTLE_MSG_BATTLE_STOP_TAR_MOVE = 10;
    }

    public static class CSBattleSSC
    {
        public const int CSSSC_BATTLE_ATTACKING = 2;
        public const int CSSSC_BATTLE_HALT = 3;
    }

    public static class CSBattleUnitMsgType
    {
        /// <summary>
        /// MSG_ATTR_ADD and MSG_ATTR_CHANGE_TMP, 11 and 12, equal UNIT_EVENT_NOTICE.UEN_ATTR_CHG
        /// and UEN_ATTR_CHGTMP, and 11 is also CSBattleUnitMsg.AttrAdd; changing one of these alone
        /// ends that agreement.
        /// </summary>
        public const int MSG_ATTR_ADD = 11;
        public const int MSG_ATTR_CHANGE_TMP = 12;
        public const int MSG_DIE = 2;
        public const int MSG_DEF_CHANGE = 14;
    }

    public static class UNIT_EVENT_NOTICE
    {
        public const int UEN_ATTR_CHG = 11;
        public const int UEN_ATTR_CHGTMP = 12;
    }

    public static class CSBattleUnitMsg
    {
        public const int SkillMove = 16;
        public const int AttrAdd = 11;
    }

    public static class EMsgID
    {
        public const int MSG_TargetChg = 1;
        public const int MSG_TargetInRange = 5;
    }

    public static class eAttrType
    {
        /// <summary>
        /// Each value is the number in its name, so attr_52 is 52, the value that the camp and team
        /// constants in the other classes below also use.
        /// </summary>
        public const int attr_1 = 1;
        public const int attr_4 = 4;
        public const int attr_38 = 38;
        public const int attr_39 = 39;
        public const int attr_52 = 52;
        public const int attr_53 = 53;
        public const int attr_54 = 54;
        public const int attr_59 = 59;
        public const int attr_64 = 64;
    }

    public static class UNIT_ATTR
    {
        public const int ATTR_19 = 19;
        public const int ATTR_24 = 24;
        public const int ATTR_52 = 52;
        public const int ATTR_67 = 67;
        public const int ATTR_68 = 68;
        public const int ATTR_75 = 75;
        public const int ATTR_76 = 76;
        public const int ATTR_77 = 77;
        /// <summary>
        /// CURHP 1 and MAXHP 4 recur as AttrType.ENUM_ATTR_HP and ENUM_ATTR_MAXHP,
        /// BUCAttrType.ENUM_ATTR_HP and AttributeData.TUN_RE_HP and TUN_RE_MAX_HP; ATTR_75 equals
        /// CS_PRO_DEFINE.CS_PRO_ATTACK_RANGE and UnitAttr.UNIT_ATTR_ATK_RANGE.
        /// </summary>
        public const int CURHP = 1;
        public const int MAXHP = 4;
        /// <summary>
        /// 10 recurs as ATTR_TYPE.ADD_MOVE_SPEED and csevent.att_type.mspd.
        /// </summary>
        public const int MOVESPEED = 10;
        public const int JUMP_ABLE_TO_CHNAGE_DIR = 78;
    }

    public static class CSStaticInfoKey
    {
        // DataUtil slots, read as _JObjAttrType reads them (CSSkillTargetProc and its twin read
        // slot 25 as dead and slot 9 as invisible); the camp is CSConst.CS_PRO_TEAM_IDX.
        public const int IsDead = 25;
        public const int IsInvisible = 9;
        public const int CampID = 17;
        // Read from the shared attribute table, where the camp is attribute 52.
        public const int CampIndex = 52;
        // No file holds this attribute index: 19 is a guess (read only for units that count
        // buildings in their team front).
        public const int DistanceSave = 19;
    }

    public static class eUnitState
    {
        public const int state_die = 1;
        public const int state_attack = 2;
        public const int state_move = 6;
        public const int state_no_select = 21;
        public const int state_skill = 22;
        public const int state_skill_cd = 23;
        public const int state_public_cd = 24;
        /// <summary>
        /// state_die and Invincible are both 1, and state_no_select and CanNotBeSelect are both 21,
        /// so a switch over these constants cannot list both members of a pair.
        /// </summary>
        public const int Invincible = 1;
        public const int PhyDead = 4;
        public const int CanNotBeSelect = 21;
    }

    public static class eAIType
    {
        public const int AIType_Building = 1;
    }

    public static class eAttackType
    {
        public const int AttackType_Attack = 1;
    }

    public static class eMiscType
    {
        public const int misc_3 = 3;
    }

    /// <summary>
    /// The effect ids run from 1 to 77 with no gap or repeat, so 78 is the next free id.
    /// </summary>
    public static class SkillEffectID
    {
        public const int SEID_DAMAGE = 1;
        public const int SEID_ATTR_ADD = 2;
        public const int SEID_TRIGGER_BUFF = 3;
        public const int SEID_RESTORE = 4;
        public const int SEID_REMOVE_BUFF = 5;
        public const int SEID_SIEGE = 6;
        public const int SEID_DEF = 7;
        public const int SEID_MOVE = 8;
        public const int SEID_SUFFICE_FIELD = 9;
        public const int SEID_DAMAGE2 = 10;
        public const int SEID_SUMMON_UNIT = 11;
        public const int SEID_TRIGGER_SIMPLE_STATE = 12;
        public const int SEID_TRIGGER_SKILL_MAPPING = 13;
        public const int SEID_REMOVE_SKILL_MAPPING = 14;
        public const int SEID_DISAPPEAR = 15;
        public const int SEID_EFFECT = 16;
        public const int SEID_ADD_ANTI_INVISIBLE_AREA = 17;
        public const int SEID_SUMMON_DESTORY = 18;
        public const int SEID_RALLY_BEGIN = 19;
        public const int SEID_RALLY_CHECK_BREAK = 20;
        public const int SEID_REMOVE_SIMPLE_STATE = 21;
        public const int SEID_DISAPPEAR_2_ENEMY = 22;
        public const int SEID_SUICIDE = 23;
        public const int SEID_RECORD_ATTR = 24;
        public const int SEID_BUFF_CLEAR = 25;
        public const int SEID_TAUNT_BULLET = 26;
        public const int SEID_LINK_UNIT = 27;
        public const int SEID_GIVEN_MINE = 28;
        public const int SEID_ACID_RAIN_AREA = 29;
        public const int SEID_MINE_COLLECTOR = 30;
        public const int SEID_REFRESH_AI = 31;
        public const int SEID_COMMAND_SKILL_PROC = 32;
        public const int SEID_COMMAND_SKILL_STAGE = 33;
        public const int SEID_DESTROY_SPELL_FIELD = 34;
        public const int SEID_RESELECT_MUL_TARGETS = 35;
        public const int SEID_RESTORE_ATTR_BY_TARGETS_COUNT = 36;
        public const int SEID_MODIFY_SKILL_PROPERTY = 37;
        public const int SEID_CURE = 38;
        public const int SEID_INVINCIBLE_AREA = 39;
        public const int SEID_CAST_HERO_SKILL = 40;
        public const int SEID_REPLACE_AI = 41;
        public const int SEID_SUMMON_NEUTRAL_UNIT = 42;
        public const int SEID_SUMMON_UNIT_TO_KILLER = 43;
        public const int SEID_SET_SCALE = 44;
        public const int SEID_MOVE_TO_CASTER = 45;
        public const int SEID_TOWER_ATTACK_DAMAGE = 46;
        public const int SEID_STABBED = 47;
        public const int SEID_HP_ABSORB = 48;
        public const int SEID_SET_U3D_OBJ_VISIBLE = 49;
        public const int SEID_FAKE_DEAD = 50;
        public const int SEID_SET_AI_TARGET = 51;
        public const int SEID_MOVE_TO_BASE = 52;
        public const int SEID_RESET_SCALE = 53;
        public const int SEID_DEAD_FLY_BALL = 54;
        public const int SEID_SET_MOVE_TO_POS = 55;
        public const int SEID_MOVE_AND_STOP = 56;
        public const int SEID_KILL_SELF_SUMMON_UNIT = 57;
        public const int SEID_BREAK_ALL_SKILL = 58;
        public const int SEID_SUMMON_UNIT2 = 59;
        public const int SEID_CHANGE_INVISIBILITY = 60;
        public const int SEID_JUMP_UP = 61;
        public const int SEID_CHANGE_PROPERTY = 62;
        public const int SEID_ROTATE = 63;
        public const int SEID_SET_BORN_POS = 64;
        public const int SEID_SET_ARMOR = 65;
        public const int SEID_TOWER_CAST_SKILL = 66;
        public const int SEID_TOWER_ADD_BUFF = 67;
        public const int SEID_BREAK_OTHER_SKILL = 68;
        public const int SEID_TOWER_REMOVE_BUFF = 69;
        public const int SEID_HIDE_HEALTH_BAR = 70;
        public const int SEID_SPAWN_SPAWN_UNIT_IMMEDAT = 71;
        /// <summary>
        /// Equals EFFECT_TYPE.EFFECT_TYPE_TELEPORT_INSTANT, 72.
        /// </summary>
        public const int SEID_TELEPORT = 72;
        public const int SEID_MINE_GIVEN = 73;
        public const int SEID_SET_KILLER_PLAYER_STATE = 74;
        public const int SEID_SET_KILLER_TEAM_PLAYER_STATE = 75;
        public const int SEID_SET_INVISIBLE_MAT_INDEX = 76;
        public const int SEID_DELETE_SUMMON_UNIT = 77;
    }

    public static class STATE_TYPE
    {
        /// <summary>
        /// ST_IS_DEAD and ST_INVINCIBLE share 1, so a comparison against one also matches the
        /// other; 2 to 4 are not used in this set.
        /// </summary>
        public const int ST_IS_DEAD = 1;
        public const int ST_INVINCIBLE = 1;
        public const int ST_STIFF = 5;
        public const int ST_MOVING = 6;
        public const int ST_GETTING_STABBED = 7;
        public const int ST_FAKE_DEAD = 8;
        public const int ST_HPABSORB = 9;
    }

    public static class CSSimpleState
    {
        /// <summary>
        /// CSSimpleState (5, 10 to 12), StateSimple (13 to 15) and LuaSimpleState (16 to 19) do not
        /// overlap one another.
        /// </summary>
        public const int CANNT_AI = 5;
        public const int MINDCTRL = 10;
        public const int VIEWBLIND_IMMU = 11;
        public const int VIEWCHANGE_IMMU = 12;
    }

    public static class CSSpecialStateType
    {
        public const int ViewBlind = 1;
        public const int LowerViewChange = 2;
    }

    public static class StateSimple
    {
        public const int INVISIBLE = 13;
        public const int NO_SELECT_EACH_OTHER = 14;
        public const int TAKEOFF_FLY = 15;
    }

    public static class ATTR_TYPE
    {
        public const int ADD_HP = 1;
        public const int ADD_MOVE_SPEED = 10;
    }

    /// <summary>
    /// Together, AttrType 84 to 92, BUCAttrType 93 to 96, DBModifyUnitAttr 97 and 98 and UnitAttr
    /// 99 to 103 form one unbroken run with no repeats, so 104 is the next free id in that run.
    /// </summary>
    public static class AttrType
    {
        public const int ENUM_ATTR_HP = 1;
        public const int ENUM_ATTR_MAXHP = 4;
        public const int ENUM_ATTR_DEF_VALUE = 7;
        public const int ATTR_RACE_TYPE = 51;
        /// <summary>
        /// 83 recurs as BUCAttrType.ENUM_ATTR_PLAYERIDX, DBModifyUnitAttr.PID and PlayerIdx,
        /// EUnitAttr.UNIT_ATTR_MODEL_OWNER, AttributeData.PLAYER_IDX and
        /// CS_PRO_DEFINE.CS_PRO_PLAYER_IDX, and these all change together only if each is edited.
        /// </summary>
        public const int ATTR_PLAYER_IDX = 83;
        public const int ATTR_ATTACK_SPEED = 12;
        public const int ENUM_ATTR_DROP_GOLD = 84;
        public const int ENUM_ATTR_DROP_MINE = 85;
        public const int ENUM_ATTR_TOTAL_GIVEN_MINE = 86;
        public const int ENUM_ATTR_LAST_ATTACKER_PLAYERIDX = 87;
        public const int ENUM_ATTR_LAST_ATTACKER_RESID = 88;
        public const int ENUM_ATTR_LAST_ATTACKER_TYPE = 89;
        public const int ENUM_ATTR_REFLEX = 90;
        public const int ENUM_ATTR_RETURN_DMG_ADD = 91;
        public const int ENUM_ATTR_CG_FREEZE_TOW = 92;
    }

    public static class BUCAttrType
    {
        public const int ENUM_ATTR_HP = 1;
        public const int ENUM_ATTR_ATTACK = 5;
        public const int ENUM_ATTR_DEF = 6;
        public const int ENUM_ATTR_DEF_VALUE = 7;
        public const int ENUM_ATTR_CRI = 8;
        public const int ENUM_ATTR_ARMOR_PENETRATION = 9;
        public const int ENUM_ATTR_TAKE_DMG_ADD = 93;
        public const int ENUM_ATTR_DAMAGE_ABSORB = 94;
        public const int ENUM_ATTR_RETURN_DAMAGE = 95;
        /// <summary>
        /// 52 recurs as eAttrType.attr_52, UNIT_ATTR.ATTR_52, CSStaticInfoKey.CampIndex,
        /// AttributeData.GLOBAL_CAMP, UNIT_ATTR_LUA.UNIT_ATTR_TEAM, CS_PRO_DEFINE.CS_PRO_TEAMIDX,
        /// emUNIT_ATTRIBUTE.ATT_NUM_CAMP and UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE.
        /// SEICUGGG.START_JUMP and SkillEffectID.SEID_MOVE_TO_BASE are also 52 but belong to other
        /// sets.
        /// </summary>
        public const int ENUM_ATTR_CAMP_ID = 52;
        public const int ENUM_ATTR_PLAYERIDX = 83;
        public const int ENUM_ATTR_RES_ID = 96;
    }

    public static class BUCState
    {
        /// <summary>
        /// ENUM_STATE_DEAD and ENUM_SS_INVINCIBLED are both 1, so the value alone cannot tell them
        /// apart.
        /// </summary>
        public const int ENUM_STATE_DEAD = 1;
        public const int ENUM_SS_INVINCIBLED = 1;
        // No line holds the immortal state's id: 2 is the one simple state the state table keeps
        // (1..25) that no other battle line takes.
        public const int ENUM_SS_IMMORTAL = 2;
        public const int ENUM_SS_DAMAGE_ABSORB = 9;
        public const int ENUM_SS_DISAPPEARED = 22;
        public const int ENUM_SS_DESTROYED_BY_SELF = 23;
        public const int ENUM_SS_SIEGE = 24;
        public const int ENUM_SS_BRIGADE = 25;
    }

    public static class BUCTriggerTiming
    {
        public const int ENUM_HP_CHANGE = 1;
    }

    public static class ResUnitType
    {
        public const int ResUnitType_TOW = 1;
    }

    public static class UnitVisible
    {
        public const int Visible = 1;
    }

    public static class DBModifyUnitAttr
    {
        /// <summary>
        /// PID and PlayerIdx are the same 83 under two names, so either reads the same entry;
        /// Bullete_PlayerIdx 97 and RallyPointTeamID 98 are separate ids.
        /// </summary>
        public const int PID = 83;
        public const int PlayerIdx = 83;
        public const int Bullete_PlayerIdx = 97;
        public const int RallyPointTeamID = 98;
    }

    public static class CSDefine
    {
        public static class DIR_ROTATE_TYPE
        {
            public const int ROTATE_BY_DIR = 1;
        }
        public static class emBattleUnitType
        {
            /// <summary>
            /// Each value is a single bit from 4 to 4096 with 64 unused, so types combine with |,
            /// for example Unit | Hero = 4 | 512 = 516, and a membership test is (mask &amp; Hero)
            /// != 0.
            /// </summary>
            public const int Unit = 4;
            public const int Skill = 8;
            public const int Buff = 16;
            public const int GoldCoin = 32;
            public const int Stone = 128;
            public const int Img = 256;
            public const int Hero = 512;
            public const int Player = 1024;
            public const int Soldier = 2048;
            public const int Crystal = 4096;
        }
        public static class emTeam
        {
            /// <summary>
            /// TeamA and TeamB are the bits 1 and 2, but Spect and PkMonster both take 4, so a set
            /// bit 4 does not say which of the two is meant. TeamA 1 and PkMonster 4 match
            /// UNIT_TEAM.UNIT_TEAM_ALLY and UNIT_TEAM_MOSTER.
            /// </summary>
            public const int TeamA = 1;
            public const int TeamB = 2;
            public const int Spect = 4;
            public const int PkMonster = 4;
        }
        public static class emBattleObjType
        {
            public const int Unit = 0;
        }
        public static class emCAND_ARMOR_TYPE
        {
            /// <summary>
            /// These bits differ from the like-named emBattleUnitType values (Soldier 2048, Crystal
            /// 4096) and from emUNIT_SKILL_TARGET_FILTER (SOLDIER 32768, CRYSTAL 65536), so a mask
            /// built from one set gives wrong answers when tested with another.
            /// </summary>
            public const int CAND_SOLDIER = 256;
            public const int CAND_CRYSTAL = 128;
        }
        public static class emTargetFilter
        {
            /// <summary>
            /// 512 is also emBattleUnitType.Hero and BattleParameters.CS_UNITFILTER_HUMAN, so the
            /// bit means IGNORE_CAMP only inside a target-filter value.
            /// </summary>
            public const int IGNORE_CAMP = 512;
        }
    }

    public static class UNIT_ATTR_LUA
    {
        /// <summary>
        /// UNIT_ATTR_LUA and EUnitAttr agree on ATKRANGE 53, VISIONRANGE 38 and ATKTARGETTYPE 77,
        /// and on 56 and 57 under other names. RADIUS 37 equals csevent.att_type.un_size, and
        /// RADIUS_DEFENSE 36 equals CS_PRO_DEFINE.CS_PRO_BLOCK_RAD.
        /// </summary>
        public const int UNIT_ATTR_TEAM = 52;
        public const int UNIT_ATTR_ATKRANGE = 53;
        public const int UNIT_ATTR_VISIONRANGE = 38;
        public const int UNIT_ATTR_RADIUS = 37;
        public const int UNIT_ATTR_RADIUS_DEFENSE = 36;
        public const int UNIT_ATTR_ROLE = 55;
        public const int UNIT_ATTR_ATKTARGETTYPE = 77;
        public const int UNIT_ATTR_ATK_GOLEM_RANGE = 56;
        public const int UNIT_ATTR_ATK_LEADER_RANGE = 57;
    }

    public static class EUnitAttr
    {
        public const int UNIT_ATTR_ATKRANGE = 53;
        public const int UNIT_ATTR_VISIONRANGE = 38;
        public const int UNIT_ATTR_ATKTARGETTYPE = 77;
        public const int UNIT_ATTR_TAKEOFF_FLY = 58;
        public const int UNIT_ATK_GOLEM = 56;
        public const int UNIT_ATK_LEADER = 57;
        public const int UNIT_ATTR_ATKRANGE_ADD_PER_TARGET = 60;
        /// <summary>
        /// 12 equals AttrType.ATTR_ATTACK_SPEED; UNIT_ATTR_LEVEL 63 below equals
        /// CS_PRO_DEFINE.CS_PRO_LEVEL.
        /// </summary>
        public const int UNIT_ATTR_ASPD = 12;
        public const int UNIT_ATTR_MODEL_OWNER = 83;
        public const int UNIT_ATTR_BATTLE_STATE = 61;
        public const int UNIT_ATTR_TARGETABLE = 62;
        public const int UNIT_ATTR_LEVEL = 63;
        public const int UNIT_ATTR_MANUALPOWER = 65;
        public const int UNIT_ATTR_MANUALMAX = 66;
        public const int UNIT_ATTR_COOLDOWN_RATE = 69;
        public const int UNIT_ATTR_BULLET_LONG = 71;
    }

    public static class EUnitBool
    {
        /// <summary>
        /// NO_SELECT 23 equals UnitBoolean.UNIT_BOOL_CAN_NOT_BE_ATTACKED.
        /// </summary>
        public const int NO_SELECT = 23;
        public const int NO_TARGET = 12;
    }

    public static class EUnitRole
    {
        public const int PUNIT_ROLE_MELEE_A = 1;
    }

    public static class EStateID
    {
        public const int STATE_DEAD = 1;
        public const int STATE_FORCESTAND = 4;
    }

    public static class ETargetFilter
    {
        /// <summary>
        /// Equals emUNIT_SKILL_TARGET_FILTER.ENEMY, 128.
        /// </summary>
        public const int TARGET_ENEMY = 128;
    }

    public static class EThreatParam
    {
        public const int THT_IN_CDTN_VALUE = 1;
    }

    public static class UNIT_TEAM
    {
        public const int UNIT_TEAM_ALLY = 1;
        public const int UNIT_TEAM_MOSTER = 4;
    }

    public static class AttributeIndex
    {
        public const int ATTR_IDX_EVIL_PT = 79;
    }

    public static class AttributeData
    {
        public const int GLOBAL_CAMP = 52;
        public const int PLAYER_IDX = 83;
        public const int TUN_RE_HP = 1;
        public const int TUN_RE_MAX_HP = 4;
        public const int TUN_RE_MAX_COST = 72;
    }

    public static class CSBICMessage
    {
        /// <summary>
        /// Start and end ids are not always adjacent: STUN is 9 and 10 and HIDE is 25 and 26, but
        /// SLU starts at 19 and ends at 7, so an end id cannot be computed as start + 1.
        /// </summary>
        public const int STUN_START = 9;
        public const int STUN_END = 10;
        public const int SILENCE_START = 13;
        public const int SLU_START = 19;
        public const int LOGIC_DIE = 42;
        public const int SLU_END = 7;
        /// <summary>
        /// Has no matching end id in this set.
        /// </summary>
        public const int NOT_SELECTABLE_START = 1;
        public const int REALDIE_START = 16;
        public const int REVIVED = 21;
        public const int HIDE_START = 25;
        public const int HIDE_END = 26;
        public const int SIMPLE_STATE_OP = 18;
        public const int INVINCIBLE_START = 58;
        public const int INVINCIBLE_END = 59;
    }

    public static class SkillStateType
    {
        public const int PRE_DEAD = 1;
        public const int STUN = 2;
        public const int SILENCE = 3;
        public const int NOTARGETTING = 4;
        public const int REAL_DEAD = 5;
    }

    public static class CSBattleLuaTableIdx
    {
        /// <summary>
        /// The pins run from 1 to 14 with 7 and 12 unused; CSE_EVENT_QUEUE, 10, is the pin whose
        /// table CSBUCEventQueue writes into.
        /// </summary>
        public const int CSBUC_DATA_ARR_UNIT_ATTRS = 1;
        public const int CSBUC_DATA_ARR_UNIT_STATES = 2;
        public const int CSBUC_DATA_ARR_UNIT_SIMPLE_STATES = 3;
        public const int CSBUC_DATA_MOVEMENT = 4;
        public const int CSBUC_DATA_TARGET_PROC = 5;
        public const int CSBUC_DATA_CUR_BUFF = 6;
        public const int CSBUC_DATA_SKILL_INST_POOL = 8;
        public const int CSBUC_DATA_MULT_TARGET_PROC = 9;
        public const int CSE_EVENT_QUEUE = 10;
        public const int CSBUC_DATA_ARR_UNIT_SPECIAL_STATES = 11;
        public const int ATTR_DAMAGE_TAG = 13;
        public const int CSBUC_DATA_ARR_UNIT_POS_STATES = 14;
    }

    public static class SkillMoveParam
    {
        /// <summary>
        /// These are one-based, like Lua table indexes, so the position's x is in slot 1, not slot
        /// 0.
        /// </summary>
        public const int POS_X = 1;
        public const int POS_Y = 2;
        public const int DIR_X = 3;
        public const int DIR_Y = 4;
        public const int MOVE_MODE_INFO = 5;
    }

    public static class MultTargetProcParams
    {
        /// <summary>
        /// The count sits in slot 1 and the first returned net id in slot 2.
        /// </summary>
        public const int MAX_RETURN_COUNT = 1;
        public const int FIRST_RETURN_NETID = 2;
    }

    public static class TargetRangeType
    {
        /// <summary>
        /// Only four range types are named (0, 5, 6 and 10), so the values between them have no
        /// name here.
        /// </summary>
        public const int DIAMOND_SELECTABLE = 0;
        public const int RECTANGLE_SELECTABLE = 5;
        public const int RULE_SELECTABLE = 6;
        public const int WORLD = 10;
    }

    public static class LuaCSEID
    {
        /// <summary>
        /// The values are 1 and 3; 2 is not named in this set.
        /// </summary>
        public const int SIMPLE_STATE_REFRESH = 1;
        public const int SIMPLE_STATE_REMOVE = 3;
    }

    public static class CSSkill
    {
        public const int ACTIVE_TYPE_NOT_TARGETABLE = 1;
        public const int ACTIVE_TYPE_UNSELECTABLE = 2;
    }

    public static class SimpleState
    {
        public const int INVINCIBLE = 1;
    }

    public static class BattleParameters
    {
        /// <summary>
        /// Each filter is a single bit, with 64 skipped, so filters combine with |, for example
        /// MELEE | GROUND = 1 | 16 = 17.
        /// </summary>
        public const int CS_UNITFILTER_MELEE = 1;
        public const int CS_UNITFILTER_RANGE = 2;
        public const int CS_UNITFILTER_ARMY = 4;
        public const int CS_UNITFILTER_COMMON = 8;
        public const int CS_UNITFILTER_GROUND = 16;
        public const int CS_UNITFILTER_AIR = 32;
        public const int CS_UNITFILTER_BUILDING = 128;
        public const int CS_UNITFILTER_HERO = 256;
        public const int CS_UNITFILTER_HUMAN = 512;
        public const int CS_UNITFILTER_ELF = 1024;
        public const int CS_UNITFILTER_DWARF = 2048;
        public const int CS_UNITFILTER_ORNAMENTALBUILDING = 4096;
        /// <summary>
        /// CS_TEAMTYPE_MIDDLE, CS_UNIT_MARKET and PLAYER_IDX_INVALID are plain values, not filter
        /// bits, even though 4 and 1 equal ARMY and MELEE.
        /// </summary>
        public const int CS_TEAMTYPE_MIDDLE = 4;
        public const int CS_UNIT_MARKET = 1;
        public const int PLAYER_IDX_INVALID = 9999;
    }

    public static class CS_PRO_DEFINE
    {
        public const int CS_PRO_TEAMIDX = 52;
        public const int CS_PRO_PLAYER_IDX = 83;
        public const int CS_PRO_MOVE_MODE = 76;
        public const int CS_PRO_ATTACK_RANGE = 75;
        public const int CS_PRO_AI_TARGET_TYPE = 77;
        /// <summary>
        /// Each physical and magic pair differs by 100: CS_PRO_ATT 207 against CS_PRO_MAG_ATT 107,
        /// and 221 against 121.
        /// </summary>
        public const int CS_PRO_ATT = 207;
        public const int CS_PRO_MAG_ATT = 107;
        public const int CS_PRO_PHYS_ATK_DAMAGE_PLUS = 221;
        public const int CS_PRO_MAG_ATK_DAMAGE_PLUS = 121;
        public const int CS_PRO_BLOCK_RAD = 36;
        public const int CS_PRO_LEVEL = 63;
        public const int CS_PRO_CONFIG_USE_NEW_SKILLRANGE = 74;
    }

    public static class CSGGG_ARMOR_DEFINE
    {
        public const int CSGGGARMOR_HERO = 4;
        public const int CSGGGARMOR_DECORATEBUILDING = 8;
        public const int CSGGGARMOR_BUILDING = 256;
    }

    public static class CSGGG_ATK_RANGE_DEFINE
    {
        /// <summary>
        /// These equal BattleParameters CS_UNITFILTER_MELEE and CS_UNITFILTER_RANGE, so they can be
        /// used as filter bits as they are.
        /// </summary>
        public const int CSGGGMODE_MELEE = 1;
        public const int CSGGGMODE_RANGE = 2;
    }

    public static class CSGGG_MODE_DEFINE
    {
        /// <summary>
        /// GROUND 1 and AIR 2 differ from the filter bits CS_UNITFILTER_GROUND 16 and
        /// CS_UNITFILTER_AIR 32, so they have to be translated before they are used in a mask.
        /// </summary>
        public const int CSGGGMODE_GROUND = 1;
        public const int CSGGGMODE_AIR = 2;
    }

    public static class CSGGG_RACE_DEFINE
    {
        /// <summary>
        /// Races are counted 1 to 3, not bits; ORing race 3 into a mask directly would set the bits
        /// 1 and 2, while the race filters are HUMAN 512, ELF 1024 and DWARF 2048.
        /// </summary>
        public const int CSGGGRACE_HUMAN = 1;
        public const int CSGGGRACE_ELF = 2;
        public const int CSGGGRACE_DWARF = 3;
    }

    public static class CSGGG_STATE_DEFINE
    {
        /// <summary>
        /// 21 and 22 are also eUnitState.state_no_select and state_skill, so these values keep
        /// their meaning only within their own set.
        /// </summary>
        public const int CSGGGSTATE_DEAD = 21;
        public const int CS_STATE_LOADED = 22;
    }

    public static class CSUNIT_TYPE
    {
        public const int CSUNIT_ATTACKABLE = 0;
        public const int CSUNIT_SPELLFIELD = 1;
    }

    public static class CHECK_POINT
    {
        /// <summary>
        /// -1 stands apart from the run 1 to 6, and 0 is not used in this set.
        /// </summary>
        public const int LOGIC_CHECK_NULL = -1;
        public const int LOGIC_CHECK_EMPTY = 1;
        public const int LOGIC_CHECK_HAVE_TARGET = 2;
        public const int LOGIC_CHECK_AI_KNOW_TARGET = 3;
        public const int LOGIC_CHECK_AI_CASTSKILL = 4;
        public const int LOGIC_PSSV_ATTACK = 5;
        public const int LOGIC_PSSV_BEHITED = 6;
    }

    public static class ePassiveSkillTriggerEvent
    {
        /// <summary>
        /// Because PSTE_NONE is 0, an int field left at its default reads as no trigger event.
        /// </summary>
        public const int PSTE_NONE = 0;
        public const int PSTE_PERIODIC = 1;
        public const int PSTE_ACQUIRE_UNIT = 2;
        public const int PSTE_MEET_UNIT = 3;
        public const int PSTE_ATTACK = 4;
        public const int PSTE_REDUCE_DMG = 5;
        public const int PSTE_RESURRECTION = 6;
    }

    public static class LuaSimpleState
    {
        /// <summary>
        /// These continue after StateSimple's 13 to 15 without overlap.
        /// </summary>
        public const int BSS_AI_FORBID = 16;
        public const int BSS_NO_CASTSKILL = 17;
        public const int BSS_TARGETING = 18;
        public const int BSS_MANUAL_CASTSKILL_FORBID = 19;
    }

    public static class LuaBattleState
    {
        public const int BSS_DEAD = 1;
        public const int BSS_DYING = 5;
    }

    public static class SKILL_TYPE
    {
        public const int SKILL_TYPE_ACTIVE_NORMAL = 1;
        public const int SKILL_TYPE_ACTIVE_ULTIMATE = 2;
        public const int SKILL_TYPE_PASSIVE_NORMAL = 3;
    }

    public static class EUnitMsn
    {
        public const int UEVENT_TYPE_DEATH = 4;
        public const int UEVENT_TYPE_AFTER_HITED = 23;
        public const int UEVENT_TYPE_AFTER_HIT = 30;
    }

    public static class EventCreator
    {
        public static class CAST_BREAK_TYPE
        {
            public const int CAST_BREAK_TYPE_DEAD = 2;
            public const int CAST_BREAK_TYPE_INTERRUPT_BY_OTHER_SKILL = 6;
        }
    }

    public static class EffectDmgRange
    {
        public const int EDR_LINE = 1;
    }

    public static class EFFECT_TYPE
    {
        /// <summary>
        /// Equals SkillEffectID.SEID_TELEPORT, 72.
        /// </summary>
        public const int EFFECT_TYPE_TELEPORT_INSTANT = 72;
    }

    public static class MSG_TYPE
    {
        public const int UNIT_USE_MANUAL_SKILL = 38;
        public const int REQ_PLAYER_SKILL_POSSIBLE = 37;
    }

    public static class SHARE_VALUES
    {
        public const int PLAYER_MANUAL_SKILL_READY = 1;
    }

    public static class SIMP_STATE
    {
        /// <summary>
        /// SS_STUNNED 5 equals CSSimpleState.CANNT_AI, and SS_SILENCE 17 equals
        /// LuaSimpleState.BSS_NO_CASTSKILL, so a state id alone does not tell which set it came
        /// from.
        /// </summary>
        public const int SS_STUNNED = 5;
        public const int SS_SILENCE = 17;
    }

    public static class UNIT_STATE
    {
        public const int MINDGUARD = 5;
    }

    public static class SEICUGGG
    {
        public const int START_JUMP = 52;
        public const int END_JUMP = 53;
    }

    public static class BATTLE_MISC
    {
        public const int BATTLE_STATE = 10;
    }

    public static class CSEAttrType
    {
        /// <summary>
        /// Equals AttributeIndex.ATTR_IDX_EVIL_PT, 79.
        /// </summary>
        public const int UAT_EVIL_ENERGY = 79;
    }

    public static class _JObjAttrType
    {
        // The twin lines of CSU1CS/CSSkillTargetProc.cs read these as GetBool(25), (9) and (32).
        public const int JOBJ_IS_DEAD = 25;
        public const int JOBJ_IS_INVISIBLE = 9;
        public const int JOBJ_IS_STOP_MOVE = 32;
    }

    public static class emUNIT_SKILL_TARGET_FILTER
    {
        /// <summary>
        /// Each value is a single bit, with 64 and 512 unused, so filters combine with |, for
        /// example ENEMY | HERO = 128 | 8192 = 8320, and a test is (filter &amp; ENEMY) != 0.
        /// </summary>
        public const int SELF = 1;
        public const int CASTER_TEAM = 2;
        public const int UNIT = 4;
        public const int SKILL = 8;
        public const int BUFF = 16;
        public const int GOLD_COIN = 32;
        public const int ENEMY = 128;
        public const int BOTH = 256;
        public const int STONE = 1024;
        public const int ALLY = 2048;
        public const int IMAGE = 4096;
        public const int HERO = 8192;
        public const int PLAYER = 16384;
        public const int SOLDIER = 32768;
        public const int CRYSTAL = 65536;
    }

    public static class emUNIT_SKILL_TARGET_FILTER2
    {
        /// <summary>
        /// A second, separate mask with bits 1 to 256; FOR_DEAD and FOR_NOT_DEAD are distinct bits,
        /// so both can be set at once.
        /// </summary>
        public const int FOR_NOT_SOLDIER = 1;
        public const int FOR_NOT_CRYSTAL = 2;
        public const int FOR_NOT_INVINBAL = 4;
        public const int FOR_DEAD = 8;
        public const int FOR_NOT_DEAD = 16;
        public const int FOR_STOP_MOVE = 32;
        public const int FOR_NOT_ATTACKER = 64;
        public const int FOR_NOT_SAME_RESID = 128;
        public const int FOR_IS_FIGHT_UNIT = 256;
    }

    public static class emTargetMethodRange
    {
        /// <summary>
        /// The range methods run from 0 to 10 without gaps.
        /// </summary>
        public const int BUFF = 0;
        public const int SELF = 1;
        public const int RECT_RANGE = 2;
        public const int SECTOR = 3;
        public const int RECT_AROUND = 4;
        public const int RANGE_NO_BUFF = 5;
        public const int CIRCLE_WITH_BUFF = 6;
        public const int RECT_OFFSET = 7;
        public const int FAN_CLAMP = 8;
        public const int RECT_FIELD = 9;
        public const int RANGE_EXCEPT = 10;
    }

    public static class emUNIT_ATTRIBUTE
    {
        public const int ATT_NUM_CAMP = 52;
        public const int ATT_CUR_ATK_RANGE = 39;
    }

    public static class emNUM_ATTR_ID
    {
        public const int NUM_ATTR_ADD_SKILL_RANGE = 40;
    }

    public static class emSkillRangeType
    {
        public const int SRT_UI = 2;
    }

    public static class CSSkillTargetFuncs
    {
        /// <summary>
        /// The target methods run from 0 to 34 without gaps, with auto at 0.
        /// </summary>
        public const int TARGET_METHOD_auto = 0;
        public const int TARGET_METHOD_myself = 1;
        public const int TARGET_METHOD_client_point = 2;
        public const int TARGET_METHOD_fixed_point = 3;
        public const int TARGET_METHOD_basepointray = 4;
        public const int TARGET_METHOD_use_selected_point = 5;
        public const int TARGET_METHOD_attr_lowest = 6;
        public const int TARGET_METHOD_attr_ratio_lowest = 7;
        public const int TARGET_METHOD_to_cure = 8;
        public const int TARGET_METHOD_enemy_maximum = 9;
        public const int TARGET_METHOD_aimultitarget = 10;
        public const int TARGET_METHOD_shield_lowest = 11;
        public const int TARGET_METHOD_allinrange = 12;
        public const int TARGET_METHOD_aimultitarget_turn = 13;
        public const int TARGET_METHOD_shield_highest = 14;
        public const int TARGET_METHOD_attr_highest = 15;
        public const int TARGET_METHOD_selected_multi_targets = 16;
        public const int TARGET_METHOD_mid_p1_p2 = 17;
        public const int TARGET_METHOD_markcount_lowest = 18;
        public const int TARGET_METHOD_AutoOffset = 19;
        public const int TARGET_METHOD_MostFoward = 20;
        public const int TARGET_METHOD_AttrHighestRandom = 21;
        public const int TARGET_METHOD_HSClientPoint = 22;
        public const int TARGET_METHOD_AntiVisible = 23;
        public const int TARGET_METHOD_ClientPointAttrHighest = 24;
        public const int TARGET_METHOD_ClientSelectAllinrangeOrSelf = 25;
        public const int TARGET_METHOD_sel_target_or_self = 26;
        public const int TARGET_METHOD_skill_markcount_lowest = 27;
        public const int TARGET_METHOD_ForwardRectMaxEnemy = 28;
        public const int TARGET_METHOD_ForwardRect = 29;
        public const int TARGET_METHOD_SetPoint = 30;
        public const int TARGET_METHOD_ObjMaximum = 31;
        public const int TARGET_METHOD_Random = 32;
        public const int TARGET_METHOD_RandomForEjectionHurt = 33;
        public const int TARGET_METHOD_EffectAreaRandomSelectPoint = 34;
    }

    public static class UnitAttr
    {
        /// <summary>
        /// ATK_RANGE 75 and CUR_BLOOD 1 repeat values used by UNIT_ATTR, and 99 to 103 close the
        /// run of ids that starts in AttrType.
        /// </summary>
        public const int UNIT_ATTR_ATK_RANGE = 75;
        public const int UNIT_ATTR_BATTLE_SIDE_TYPE = 52;
        public const int UNIT_ATTR_CUR_BLOOD = 1;
        public const int UNIT_ATTR_CUR_AP = 70;
        public const int UNIT_ATTR_DEAD = 99;
        public const int UNIT_ATTR_RADIUS_ADD = 100;
        public const int UNIT_ATTR_SELECT_POINT_PLAYERIDX = 101;
        public const int UNIT_ATTR_SHIELD = 102;
        public const int UNIT_ATTR_SHIELD_SELECT_MAX = 103;
    }

    public static class UnitBoolean
    {
        public const int UNIT_BOOL_CAN_NOT_BE_ATTACKED = 23;
    }

    public static class UnitBattleSideType
    {
        public const int UNIT_BSIDE_LEFT = 1;
        public const int UNIT_BSIDE_RIGHT = 2;
    }

    public static class CSUnitState
    {
        public const int CS_UNIT_STATE_GHOST = 5;
    }
}

namespace csevent
{
    public static class csevent
    {
        public static class att_type
        {
            /// <summary>
            /// mspd 10 and un_size 37 equal UNIT_ATTR.MOVESPEED and UNIT_ATTR_LUA.UNIT_ATTR_RADIUS.
            /// </summary>
            public const int mspd = 10;
            public const int un_size = 37;
        }
    }
}
