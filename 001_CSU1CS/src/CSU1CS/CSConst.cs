/*
 * Defines integer and double constants in one class, grouped by name prefix rather than by type:
 * event ids, unit message ids, property slots, result codes, movement modes, wave and player
 * states, timing values and size limits. Every member is a compile-time `const`, so its value is
 * copied into each place that uses it, and code in other assemblies has to be rebuilt to see a
 * change. Many unrelated families reuse the same small numbers; CSEID_DEATH and
 * CS_PRO_BLOCK_RADIUS are both 4, for example. A raw integer therefore only has meaning together
 * with the family it was taken from. Two nested classes hold small extra families that are reached
 * through the outer class name.
 */
namespace CSU1CS
{
    /// <summary>
    /// No access modifier is given, so the class is internal to its assembly. It is not static and
    /// could be instantiated, but it holds only constants, so members are read as CSConst.NAME. The
    /// public nested classes can be reached only as widely as this class can.
    /// </summary>
    class CSConst
    {
        /// <summary>
        /// The C2L_ ids fill every value from 201 (C2L_CASTSKILL) to 234 (C2L_GRID_POS_RESET). This
        /// one is 206, so it cannot be confused with CSEID_ATTACK, which is 3.
        /// </summary>
        public const int C2L_CSEID_ATTACK = 206;

        /// <summary>
        /// The CSEID_GGG_ ids begin at 76 (CSEID_GGG_REFRESH_SHOP_FIN) and sit above most of the
        /// plain CSEID_ values.
        /// </summary>
        public const int CSEID_GGG_BATTLE_NUM_CHANGE = 97;

        /// <summary>
        /// CSBUS_ states run from CSBUS_NONE 0 to CSBUS_MOVING_WITH_SKILL 5. CSBUS_MAX is the
        /// count, 6, so an array of length CSBUS_MAX can be indexed by any state.
        /// </summary>
        public const int CSBUS_MAX = 6;

        /// <summary>
        /// The PIN_TB_ slots run from 1 to 14 and PIN_TB_MAX is 15. A table sized PIN_TB_MAX and
        /// indexed directly by slot leaves index 0 unused.
        /// </summary>
        public const int PIN_TB_STATE = 2;

        /// <summary>
        /// DEAD_ reasons run from DEAD_UNKNOWN 0 to DEAD_DISAPPEAR 4. An int field that was never
        /// assigned holds 0 and so reads as DEAD_UNKNOWN.
        /// </summary>
        public const int DEAD_MORPH = 3;

        public const int CSEID_GGG_RAND_ENEMY_FIN = 88;

        public const int DEAD_SOLDIER_ATTACK = 1;

        /// <summary>
        /// SPECIAL_STRING_ kinds are 1 to 4. SPECIAL_STRING_RUNE_PAGE 1 is followed by three ARMS_
        /// kinds.
        /// </summary>
        public const int SPECIAL_STRING_ARMS_TERRAN = 3;

        /// <summary>
        /// Every CS_MSG_ code other than CS_MSG_SUCCESS (0) is negative. A result below zero is
        /// therefore a failure, whichever code it is.
        /// </summary>
        public const int CS_MSG_BAN_CARD = -22;

        /// <summary>
        /// The tower net ids follow a fixed pattern. Left tower n is 2 + n (3, 4, 5) and right
        /// tower n is 5 + n (6, 7, 8), so right tower 2 is 7.
        /// </summary>
        public const int CSBTL_MISC_LEFT_TEAM_TOWER_1_NET_ID = 3;

        public const int DEAD_DISAPPEAR = 4;

        public const int CSEID_BE_CLEAR = 39;

        /// <summary>
        /// The language values are sparse and unprefixed: 1, 6, 10, 14, 15, 21, 22, 23, 28, 30, 34,
        /// 36, 41. They cannot index a dense array of thirteen entries.
        /// </summary>
        public const int Chinese = 6;

        public const int CSEID_GGG_OP_SHOP_LOCK = 86;

        /// <summary>
        /// CS_PRO_ slots cover every value from CS_PRO_MAX_SPEED 1 to CS_PRO_ANTI_INVISIBLE_UNIT
        /// 32, and CS_PRO_MAX is 33, one past the last.
        /// </summary>
        public const int CS_PRO_UN_SELECTABLE_AS_TARGET = 23;

        public const int CSEID_GGG_ALL_END = 91;

        /// <summary>
        /// The GGG unit sound kinds are APPEAR 1, UPGRADE 2 and VICTORY 3. There is no zero entry.
        /// </summary>
        public const int GGG_UNIT_VICTORY_SOUND = 3;

        public const int CSEID_SET_OBJ_VISIBLE = 46;

        public const int CSEID_GGG_CARDUNIT_SWITCH_OK = 93;

        public const int CSEID_DEATH = 4;

        public const int CSBUMSG_MOVE_TO_POS_END = 27;

        public const int GGG_UNIT_UPGRADE_SOUND = 2;

        /// <summary>
        /// The three _REAL ids sit next to each other: C2L_SPAWN_UNIT_REAL 211,
        /// C2L_SPAWN_SPELLFIELD_REAL 212, C2L_DESTROY_SPELLFIELD_REAL 213.
        /// </summary>
        public const int C2L_DESTROY_SPELLFIELD_REAL = 213;

        /// <summary>
        /// GGG_STAT_IN_ALL is 3, which equals the bitwise OR of GGG_STAT_IN_WAIT (1) and
        /// GGG_STAT_IN_BATTLE (2). GGG_UI_CLICK_GRID_OBJ stands in the same relation to
        /// GGG_UI_CLICK_GRID and GGG_UI_CLICK_OBJ.
        /// </summary>
        public const int GGG_STAT_IN_ALL = 3;

        public const int CSBUMSG_MOVE_END = 7;

        public const int CSEID_DROP_MINE = 38;

        public const int CSEID_BUY_GROUP_UNITS = 37;

        /// <summary>
        /// MAPFUNC_ ids fill 1 to 28, ending at MAPFUNC_SETCANEXP. No MAPFUNC_MAX constant exists,
        /// so 28 is the highest value defined here.
        /// </summary>
        public const int MAPFUNC_SETGOLD = 13;

        public const int GGG_UNIT_APPEAR_SOUND = 1;

        /// <summary>
        /// GGG_WAVESTATE_ values run from 1 to 6. None is 0, so an unassigned int matches no wave
        /// state.
        /// </summary>
        public const int GGG_WAVESTATE_BATTLE_SHOWING = 6;

        public const int Japanese = 22;

        public const int C2L_UNIT_SET_REASON_CAUSE_DEATH = 232;

        public const int MAPFUNC_BASE_DESTROY = 24;

        /// <summary>
        /// General CS_MSG_ failures fill -1 to -27. The GGG-specific failures fill -101 to -117,
        /// and CS_MSG_UNKNOWN (-100) sits in the gap between the two ranges.
        /// </summary>
        public const int CS_MSG_BAD_ARGS = -1;

        /// <summary>
        /// The vote kinds are VOTE_CLIENT_RECORD 1 and VOTE_CLIENT_FINISH 2.
        /// </summary>
        public const int VOTE_CLIENT_FINISH = 2;

        public const int CSBUMSG_PLAYER_SWITCH_UNIT = 48;

        /// <summary>
        /// P_CON_STAT_ values run ALIVE 1, DISCON 2, RECONNECTING 3, REJECTED 4. There is no zero
        /// state.
        /// </summary>
        public const int P_CON_STAT_REJECTED = 4;

        public const int CSBUMSG_CLIENT_BORN_POS = 47;

        public const int PIN_TB_GGG_POS_STATE = 14;

        public const int CSEID_IS_OLD_SOLDIER = 35;

        /// <summary>
        /// This value lies far outside the 201–234 range used by the other C2L_ ids, so it cannot
        /// collide with any of them.
        /// </summary>
        public const int C2L_MAGIC_NUMBER = 987654;

        //
        // 定点Double计算数值
        //

        public const double INV10000 = 0.0001;

        /// <summary>
        /// Two bar limits are kept apart: this one is 15 per team and MAX_LITTLE_BAR_NUM_PER_TEAM
        /// is 10.
        /// </summary>
        public const int MAX_BAR_NUM_PER_TEAM = 15;

        public const int CSEID_CHANGE_FLY_HEIGHT = 58;

        public const int GGG_WAVESTATE_WAIT_START = 4;

        public const int MAPFUNC_SWITCH_ADD_WAVE = 9;

        public const int CS_MSG_TECHTREE_LIMIT = -7;

        /// <summary>
        /// CSSBR_ reasons run from CSSBR_MOVE 1 to CSSBR_FORCE_BREAK 6, and the commented
        /// CSSBR_BATTLE_END is 4.
        /// </summary>
        public const int CSSBR_MOVE = 1;

        public const int GGG_WAVESTATE_BATTLE = 3;

        public const int CSEID_HERO_SKILL_READY = 31;

        public const int GGG_WAVESTATE_BATTLE_PREPAR = 2;

        public const int CS_PRO_ACC = 2;

        public const int GGG_WAVESTATE_PUT_UNIT = 1;

        public const int CSBTL_MISC_RIGHT_TEAM_TOWER_1_NET_ID = 6;

        public const int CS_PRO_BLOCK_RADIUS = 4;

        public const int CS_MSG_GGG_TARGET_GRID_INVALID = -105;

        /// <summary>
        /// PBT_ kinds are PBT_NORMAL 1, PBT_TRAINING 2 and PBT_TRAINING_NEW 3.
        /// </summary>
        public const int PBT_TRAINING = 2;

        public const int PBT_NORMAL = 1;

        public const int CSBUMSG_BECOME_INVISIBLE = 43;

        public const int CS_PRO_UN_UNDERGROUND = 21;

        public const int SPECIAL_STRING_ARMS_YAOGUAI = 4;

        public const int MAPFUNC_UNSTOP_UNITS = 22;

        public const int CSGM_ADDMINE = 1;

        public const int CSBUMSG_TARGET_DEAD = 3;

        public const int SPECIAL_STRING_RUNE_PAGE = 1;

        public const int CSBUMSG_NEXT_WAVE = 24;

        /// <summary>
        /// This limit of 10 is separate from UNIT_BUFF_MAX_CHARP (16), and the two should not be
        /// swapped.
        /// </summary>
        public const int UNIT_MAX_BUFF_NUM = 10;

        public const int CSAREA_TYPE_MINECOLLECT = 3;

        /// <summary>
        /// CSBTL_MISC_ slots fill 1 to 10 and CSBTL_MISC_MAX is 11, one past CSBTL_MISC_WAVE_STATE.
        /// </summary>
        public const int CSBTL_MISC_CUR_WAVE = 2;

        /// <summary>
        /// BUFF_OP_ values are ADD 1, UPDATE 2 and REMOVE 3. There is no zero value.
        /// </summary>
        public const int BUFF_OP_UPDATE = 2;

        public const int CS_PRO_POS_TARGET_POS_Y = 11;

        public const int CSBUMSG_ATTACK_BEGIN = 9;

        public const int CSGM_ADDTECHUNLOCK = 3;

        public const int CSBUMSG_DAMAGETAG_TAG_CHG = 54;

        public const int P_CON_STAT_ALIVE = 1;

        public const int MAPFUNC_IS_BUILDING_INJURED = 20;

        public const int CS_PRO_HP = 16;

        public const int CSBTL_MISC_NPC_INFO = 9;

        public const int CSBTL_MISC_RIGHT_TEAM_TOWER_3_NET_ID = 8;

        public const int MAPFUNC_RESET_SKILL_CAST_COUNT = 17;

        /// <summary>
        /// At SVR_FRAME_PER_SEC (10), 100000 frames is 10000 seconds, or about 2 hours 47 minutes.
        /// </summary>
        public const int SVR_FRAME_MAX = 100000;

        public const int CSBTL_MISC_RIGHT_TEAM_TOWER_2_NET_ID = 7;

        public const int PBT_TRAINING_NEW = 3;

        public const int CSBTL_MISC_LEFT_TEAM_TOWER_3_NET_ID = 5;

        public const int CSBTL_MISC_LEFT_TEAM_TOWER_2_NET_ID = 4;

        public const int CSAREA_TYPE_INVINCIBLE = 2;

        public const int CS_MOVE_FOLLOW_PARTROL = 5;

        public const int CSEID_EXECUTE_AI_NODE = 68;

        public const int MAPFUNC_SET_TEACH_WAVE = 19;

        public const int Italian = 21;

        /// <summary>
        /// CSP_MISC_ATTR_ slots are 1 to 3 and CSP_MISC_ATTR_MAX is 4.
        /// </summary>
        public const int CSP_MISC_ATTR_MAX = 4;

        public const int CSGM_ADDGOLD = 2;

        /// <summary>
        /// CSTEAMIDX_ values are RED 1, BLUE 2, TIED 3 and NEUTRAL 4.
        /// </summary>
        public const int CSTEAMIDX_TIED = 3;

        public const int CS_MSG_GGG_NO_EMPTY_WAIT_GRID = -103;

        public const int CSP_MISC_ATTR_IS_AI = 3;

        public const int CSP_MISC_ATTR_SPAWNTIMER = 2;

        public const int C2L_SKILLEFF_APPLY_BY_BUFF = 209;

        public const int CSBUMSG_WANDER_BEGIN = 17;

        public const int CSEID_GGG_THREE_IN_ONE = 85;

        public const int CSBUMSG_PLAYER_CAST_UNITSKILL = 37;

        /// <summary>
        /// This unit limit of 1000 is far larger than the per-team bar limits of 15 and 10.
        /// </summary>
        public const int U1_UNIT_MAX = 1000;

        /// <summary>
        /// This attribute table has room for 100 entries, but only CSHARP_BATTLE_ATTR_IS_NPCINFOON
        /// (1) is defined in this class.
        /// </summary>
        public const int CSHARP_BATTLE_ATTR_MAX = 100;

        public const int CSEID_GGG_ONE_BATTLE_PRE_END = 102;

        public const int CSBUMSG_SHOW_CASE_SPAWN_UNIT = 41;

        public const int CSHARP_BATTLE_ATTR_IS_NPCINFOON = 1;

        public const int CSSBR_DEATH = 2;

        public const int MineLevelUpAdditionAdd = 30;

        public const int PIN_TB_DAMAGE_TAG_COMNTAINER = 13;

        /// <summary>
        /// MAT_COLOR_ID_ runs from MIN 0 through COMMANDER_SKILL 1, UNIT_SKILL 2 and
        /// COMMANDER_SKILL_GKJJ 3 up to MAX 4. MAT_SPECOLOR_ID_MAX is also 4.
        /// </summary>
        public const int MAT_COLOR_ID_MAX = 4;

        public const int MAT_COLOR_ID_COMMANDER_SKILL_GKJJ = 3;

        public const int CSEID_GGG_GOLD_INC = 78;

        public const int CS_MSG_UNKNOWN = -100;

        public const int CSEID_SET_OBJ_HEALTHBAR_FORCESHOW = 47;

        public const int CONFLICT_FRAME_MAX = 100;

        public const int MAT_COLOR_ID_UNIT_SKILL = 2;

        public const int MAT_COLOR_ID_COMMANDER_SKILL = 1;

        public const int CSEID_GGG_EXP_INC = 81;

        public const int PIN_TB_ATTR_COMNTAINER = 1;

        // 战斗录像检验模式
        public const int BATTLE_INFO_CHECK_MODE_CLIENTRECONNECT = 3;

        public const int CSEID_SET_OBJ_SCALE = 44;

        public const int MAT_COLOR_ID_MIN = 0;

        /// <summary>
        /// UNIT_ALIVE_STATE_ runs ALIVE 0, BATTLE_DEAD 1, REAL_DEAD 2. Because ALIVE is 0, a
        /// default int reads as alive.
        /// </summary>
        public const int UNIT_ALIVE_STATE_ALIVE = 0;

        public const int GGG_UI_CLICK_GRID_OBJ = 3;

        public const int CS_MSG_GGG_CRAFT_EQUIP_EQUIP_NOT_EXIST = -115;

        /// <summary>
        /// CS_MOVE_ modes fill 0 (CS_MOVE_MODE_NONE) to 13 (CS_MOVE_GGG_JUMP).
        /// </summary>
        public const int CS_MOVE_FIXED_TIME_TO_TARGET = 12;

        public const int ChineseTraditional = 41;

        public const int CSEID_GGG_JUMP_BEGIN = 107;

        public const int Thai = 36;

        public const int Spanish = 34;

        public const int CSEID_SET_INVISIBLE_MAT_INDEX = 71;

        /// <summary>
        /// The wild monster player index is 0, while NEUTRAL_PLAYER_IDX is 9999. These are two
        /// separate values.
        /// </summary>
        public const int GGG_PLAYERIDX_WILD_MONSTER = 0;

        public const int CSEID_PLAYER_SODIER_BORN_NEW = 66;

        public const int MAPFUNC_ADDBUFF_TO_UNIT = 8;

        public const int CSBUMSG_REACH_TARGET_RANGE = 5;

        public const int Russian = 30;

        public const int Portuguese = 28;

        public const int Korean = 23;

        public const int CSEID_GGG_EQUIP_DROP = 103;

        public const int CSEID_GGG_SAME_POS_INDEX = 94;

        public const int CSEID_PLAYER_UNITS_ADD = 8;

        public const int CSSBR_BEATBACK = 3;

        public const int CSEID_ENTERVIEW = 1;

        public const int French = 14;

        public const int English = 10;

        public const int Arabic = 1;

        public const int CS_PRO_UN_SELECTABLE = 12;

        public const int CS_MOVE_WANDER = 2;

        /// <summary>
        /// POINT_ kinds run from POINT_BUILDING_OFFEST 1 to POINT_LAST_SKILL_POS 5.
        /// </summary>
        public const int POINT_LAST_SKILL_POS = 5;

        public const int CSP_MISC_ATTR_ALIVEUNITCOUNT = 1;

        public const int CSEID_COMMANDER_SKILL_CAST_TIME_OUT = 26;

        public const int UNIT_BUFF_MAX_CHARP = 16;

        /// <summary>
        /// Together with GGG_MAX_CARD_QUALITY (5), this gives an inclusive range of five quality
        /// levels, 1 through 5.
        /// </summary>
        public const int GGG_MIN_CARD_QUALITY = 1;

        public const int CS_PRO_RADIUS = 3;

        public const int CSBUMSG_BECOME_VISIBLE = 44;

        public const int CSEID_PLAYER_REJECTED = 42;

        public const int P_CON_STAT_RECONNECTING = 3;

        public const int CS_MSG_GGG_FROM_GRID_EMPTY = -107;

        public const int P_CON_STAT_DISCON = 2;

        public const int C2L_RECORD_DMG = 215;

        public const int CSBUMSG_UNIT_DEAD_FROM_SVR = 42;

        public const int CSTEAMIDX_NEUTRAL = 4;

        public const int GGG_MAX_CARD_QUALITY = 5;

        public const int CSBTL_MISC_WAVE_STATE = 10;

        public const int UNIT_ALIVE_STATE_BATTLE_DEAD = 1;

        public const int VOTE_CLIENT_RECORD = 1;

        public const int PIN_TB_EVENTQUEUE = 10;

        /// <summary>
        /// This equals 1 / SVR_FRAME_PER_SEC (1 / 10 = 0.1). If one of the two values changes, the
        /// other has to change with it.
        /// </summary>
        public const double SVR_FRAME_TIME = 0.1;

        public const int UNIT_ALIVE_STATE_REAL_DEAD = 2;

        /// <summary>
        /// COMMANDER_RESID (10000) and DEFAULT_BUFF_CASTER_RESID (10001) are adjacent values.
        /// </summary>
        public const int COMMANDER_RESID = 10000;

        public const int CS_PRO_MOVE_MODE = 13;

        public const int CSEID_ON_TROOP_TIPS = 72;

        public const int CS_PRO_IS_ATTACKING = 14;

        public const int CSBUS_HAS_ENTERBATTLE = 4;

        public const int CS_PRO_SKILL_RANGE_AIR = 30;

        public const int CSBUMSG_TARGET_CHG = 1;

        public const int AI_BEGINNER_MINE_UPGRAD = 1;

        public const int CS_MSG_WAVE_LIMIT = -5;

        public const int C2L_REMOVE_INVISIBLE_UNIT_BY_BUFF = 223;

        public const int CS_MSG_GGG_STATE_CAN_NOT_MOVE_BATTLEUNIT = -112;

        public const int CSEID_ACTION_BE_HIT = 14;

        public const int MAPFUNC_ADDGOLD = 2;

        /// <summary>
        /// BATTLE_INFO_CHECK_MODE_ values are NONE 0, CLIENT 1, SERVER 2 and CLIENTRECONNECT 3.
        /// NONE is the default for an unassigned int.
        /// </summary>
        public const int BATTLE_INFO_CHECK_MODE_NONE = 0;

        /// <summary>
        /// MULT_TARGET_FUN_ kinds run from NORM 0 to MANUAL_SKILL 3. COST_MAX is 4, the count of
        /// those kinds.
        /// </summary>
        public const int MULT_TARGET_FUN_COST_MAX = 4;

        public const int MULT_TARGET_FUN_MANUAL_SKILL = 3;

        public const int MULT_TARGET_FUN_GUIDE = 2;

        public const int CS_PRO_UN_DONT_TURN = 22;

        public const int CS_MSG_SWITCH_RUNE_IDX_ERROR = -25;

        public const int MULT_TARGET_FUN_LOSE_HP = 1;

        /// <summary>
        /// Two vote timeouts are defined: this one at 50 and SVR_VOTE_TIMEOUT at 20. The unit of
        /// either is not given.
        /// </summary>
        public const int SVR_FINISH_VOTE_TIMEOUT = 50;

        public const int MULT_TARGET_FUN_NORM = 0;

        public const int SPECIAL_STRING_ARMS_ATLAC = 2;

        /// <summary>
        /// The fixed buff ids MANUAL_SKILL_BUFF 910, BASE_UNSELECTABLE_BUFF 912 and
        /// TOWER_UNSELECTABLE_BUFF 913 lie close together.
        /// </summary>
        public const int BASE_UNSELECTABLE_BUFF = 912;

        public const int MANUAL_SKILL_BUFF = 910;

        public const int CSEID_GGG_WAVE_STAGE_CHANGE = 96;

        public const int CSEID_GGG_DEAD = 80;

        public const int C2L_COMMANDER_SKILL_STAGE = 218;

        public const int NEUTRAL_PLAYER_IDX = 9999;

        public const int CSBUMSG_SHILD_ADD = 14;

        public const int LINK_TYPE_MINE_DROPPER = 1;

        public const int MAPFUNC_MY_TEAM_HAS_NO_ALIVE = 6;

        /// <summary>
        /// AI_BEGINNER_ values run from MINE_UPGRAD 1 to NORM 4.
        /// </summary>
        public const int AI_BEGINNER_NORM = 4;

        public const int CSEID_BORN_DRONE = 41;

        public const int AI_BEGINNER_ANTI_INVISIBLE = 3;

        /// <summary>
        /// CSBUS_NONE is the zero member of the CSBUS_ family, so it is what an unset field holds.
        /// </summary>
        public const int CSBUS_NONE = 0;

        // 战斗录像检验模式
        public const int BATTLE_INFO_CHECK_MODE_CLIENT = 1;

        public const int CSEID_NEUTRAL_DESTROY = 36;

        public const int CSBUMSG_GGG_UNIT_WAVE_STATE_CHG = 56;
        
        public const int MAPFUNC_SETPOPU = 27;

        public const int CSEID_BATTLE_STATE_CHG = 7;

        public const int CS_PRO_TEAM_IDX = 17;

        // 客户端每隔多少逻辑帧上传一次录像
        public const int CLIENT_UPLOAD_RECORD_FRAME_INTERVAL = 2;

        public const int CS_MOVE_POS_MOVING = 6;

        // 空间类型，法术区域
        public const int OBJ_TYPE_SPELL_FIELD = 1;

        public const int MAPFUNC_UPGRADEUNIT = 26;

        public const int MAPFUNC_SETTECH = 25;

        public const int MAPFUNC_TEAM_ALIVE_COUNT_NO_SUPPORT = 23;

        public const int CSEID_GGG_BUY_CARD_OK = 83;

        public const int MAPFUNC_STOP_UNITS = 21;

        public const int CSEID_UNIT_UPGRADE = 48;

        public const int CSBTL_MISC_SPWN_TIME_LEFT = 1;

        public const int CSBUMSG_UNIT_DEAD = 2;
        /// <summary>
        /// This alias is defined from CSBUMSG_UNIT_DEAD, so the two always share the value 2.
        /// Because both are constants, using both as case labels in one switch gives a
        /// duplicate-label compile error.
        /// </summary>
        public const int MsgToUnitDestroy = CSBUMSG_UNIT_DEAD;

        public const int MAPFUNC_SET_TEACH = 18;

        public const int CSBUMSG_SKILL_MOVE = 16;

        public const int CSBUMSG_CAST_COMMANDER_SKILL = 50;

        public const int CSBUMSG_ATTR_CHG = 11;

        public const int PIN_TB_MULTTARGETLOGIC = 9;

        public const int C2L_ON_NEUTRAL_UNIT_DAMAGE = 225;

        public const int MAPFUNC_LOCK_RES = 16;

        public const int CSEID_TRIGGER_HERO_SKILL_RESULT = 53;

        public const int CS_MSG_GGG_CHECK_GRID_MATCH_FAILED = -106;

        public const int MAPFUNC_REMOVE_SIMPLE_STATE = 15;

        public const int C2L_DESTROY_MY_SUMMONS = 230;

        public const int MAPFUNC_ADD_SIMPLE_STATE = 14;

        public const int C2L_BUFFREMOVE = 203;

        public const int CSEID_BUILDING_UPGRADE = 69;

        public const int MAPFUNC_SETMINE = 12;

        public const int CSEID_GGG_SAME_GRID = 95;

        public const int CSEID_GGG_LEVEL_UP = 82;

        public const int DEAD_UNKNOWN = 0;

        public const int CSBUMSG_SIMPLE_STATE_OP = 18;

        public const int CSBUMSG_SKILL_BREAK = 49;

        public const int CSEID_SKILL_BREAK = 11;

        public const int CSEID_GGG_REFRESH_SHOP_FIN = 76;

        public const int CSEID_GGG_ONE_BATTLE_END = 89;

        public const int MAPFUNC_REFRESH_BATTLE = 11;

        public const int MAPFUNC_BASE_BE_ATTACK = 10;

        public const int MAPFUNC_SET_MINE_COOLDOWN_TIME = 7;

        public const int MAPFUNC_IS_BUILDING_DESTORY = 5;

        public const int C2L_UNITDEAD = 204;

        public const int CSEID_BUFF_OP = 12;

        public const int CSBUMSG_TAUNT_TRIGGER = 30;

        public const int CSBUMSG_PLAYER_DISCONECTED = 35;

        public const int MAPFUNC_ADDMINE = 1;

        /// <summary>
        /// Battle results rise from BATTLE_DEFEAT 1 to BATTLE_VICTORY 5, with BATTLE_BLANCE at 3 in
        /// the middle.
        /// </summary>
        public const int BATTLE_VICTORY = 5;

        public const int BATTLE_HEAD_WIN = 4;

        public const int CSBUMSG_BE_TAUNT = 29;

        public const int C2L_COMMANDER_SUMMON_UNIT = 217;

        public const int GGG_WAVESTATE_BATTLE_WAITING_SETTLE = 5;

        public const int CS_MSG_TOP_LEVEL = -12;

        public const int CS_MOVE_FOLLOW_PATH = 1;

        public const int CSEID_SEVER_DEATH = 67;

        public const int CS_PRO_SHIELD_UP = 28;

        /// <summary>
        /// CSBUMSG_ ids fill every value from 1 to 57, and CSBUMSG_MAX is 58, so a handler table of
        /// length CSBUMSG_MAX covers them all.
        /// </summary>
        public const int CSBUMSG_MAX = 58;

        public const int CSBUMSG_GGG_UNIT_MOVE = 51;

        public const int CSEID_PLAYER_THREATEN_TIPS = 73;

        public const int CSEID_MINE_LV_UP_START = 70;

        public const int BATTLE_DEFEAT = 1;

        public const int CS_PRO_HP_MAX = 20;

        public const int CSBUMSG_SKILL_MOVE_END = 21;

        /// <summary>
        /// This is half of SVR_FRAME_TIME (0.05 against 0.1), which gives two send intervals for
        /// each server frame.
        /// </summary>
        public const double SVR_SEND_PKG_INTERVAL = 0.05;

        public const int GGG_UI_CLICK_GRID = 1;

        public const int CS_MOVE_FOLLOW_TEAM_FRONT = 3;

        public const int BATTLE_INFO_CHECK_MODE_SERVER = 2;

        public const int GGG_STAT_IN_WAIT = 1;

        public const int CS_MSG_GGG_CANT_MOVE_ANY_CARDUNIT = -114;

        public const int CS_MSG_GGG_CRAFT_EQUIP_NUM_INSUFFICIENT = -116;

        public const int CSBUMSG_MOVE_TO_POS_BEGIN = 26;

        public const int CS_MSG_GGG_CRAFT_EQUIP_RULE_ERROR = -117;

        public const int German = 15;

        public const int MAPFUNC_SETCANEXP = 28;

        public const int CSEID_ROTATE = 60;

        public const int CS_MSG_GGG_STATE_CAN_NOT_SELL_BATTLEUNIT = -111;

        public const int CS_MSG_GGG_INVALID_POS_INDEX = -110;

        public const int CSBUMSG_SHILD_EXHAUST = 15;

        public const int CSEID_SET_INVISIBILITY = 57;

        public const int CS_MSG_GGG_REACH_MAX_LEVEL = -109;

        public const int CSBUMSG_GGG_UNIT_BATTLE_MOVE_END = 53;

        public const int CSBUMSG_GGG_AMOUNT_DEAD = 57;

        public const int CS_MSG_GGG_SHOP_IS_LOCKED = -108;

        public const int CSBUMSG_ATTACK_END = 10;

        public const int POINT_SOLDIER_LINE = 4;

        public const int CSEID_TURNTO_ENEMY = 34;

        public const int CS_MSG_UNIT_LEVEL_IS_MAX = -15;

        public const int CS_MSG_GGG_NOT_ENOUGH_MONEY = -102;

        public const int CS_MSG_GGG_PLAYER_DEAD = -101;

        public const int CSEID_PLAYER_KILL_DEAD_REVIEW = 59;

        public const int CSEID_PLAYER_REMOVE_PLAYER = 63;

        public const int C2L_SUMMON_NEUTRAL_UNIT = 229;

        public const int CS_MSG_SWITCH_RUNE_WRONG_PLAYER = -26;

        public const int CSEID_MOVE = 2;

        public const int CS_MSG_SWITCH_RUNE_TIME_OUT = -24;

        public const int CSEID_MOVE_END = 16;

        public const int CS_MSG_CARD_SPAWN_MAX_LIMIT = -23;

        public const int CS_MSG_RETURNING_TECH = -21;

        // 目标列表中目标的netId
        public const int CS_PRO_TAUNT_NETID = 15;

        public const int CS_MSG_WAVE_OVER = -19;

        public const int CSEID_ACTION_HIT = 15;

        public const int CS_MSG_BATTLE_MODE_ERROR = -18;

        public const int CS_MSG_ALREADY_REQ = -17;

        public const int CS_MSG_TECH_POINT_NOT_ENOUGH = -16;

        public const int CS_MSG_OVER_POPULATION = -14;

        public const int CS_MSG_UNIT_LIMIT = -13;

        public const int CS_MSG_NO_GM_AUTHORITY = -11;

        public const int CS_MSG_DONT_HAVE_SUCH_CARD = -10;

        public const int CSEID_GGG_UNIT_COMBO_REFRESH = 98;

        /// <summary>
        /// Ten frames per second gives the 0.1-second SVR_FRAME_TIME.
        /// </summary>
        public const int SVR_FRAME_PER_SEC = 10;

        public const int CS_MSG_CD_LIMIT = -9;

        public const int C2L_CAST_HERO_SKILL_BYAI = 231;

        public const int PIN_TB_MOVEMENT = 4;

        public const int CS_MSG_REQUEST_NUM_OVER = -8;

        public const int CS_PRO_MP = 18;

        public const int CSEID_GGG_HP_DEC = 79;

        public const int CS_MOVE_JUMP_UP = 11;

        public const int CSTEAMIDX_RED = 1;

        public const int CSBUMSG_ATTR_CHG_TMP = 12;

        public const int CS_MSG_LEVEL_LIMIT = -6;

        public const int CS_MSG_GOLD_LIMIT = -4;

        public const int CS_MSG_MINE_LIMIT = -3;

        public const int CS_MOVE_STABBED = 9;

        public const int CS_MSG_DATA_ERROR = -2;

        public const int CSEID_COMMANDER_SKILL_CAST = 18;

        public const int CS_MOVE_GGG_JUMP = 13;

        public const int CSBUMSG_PLAYER_RECONNECTED = 36;

        public const int CS_PRO_SKILL_RANGE = 5;

        public const int CSBUMSG_TAUNT_BEGIN = 31;

        public const int CS_MOVE_CIRCLE = 10;

        public const int CS_MOVE_TELEPORT = 8;

        public const int CS_MOVE_ROUND_WANDER_MOVING = 7;

        public const int CS_MOVE_SKILL_MOVING = 4;

        public const int C2L_SKILLEFF_APPLY_BY_SKILL = 208;

        public const int C2L_ADD_AREA = 214;

        public const int CSEID_HERO_SKILL_CAST = 27;

        public const int CSEID_MINE_LV_UP_OK = 13;

        public const int CSEID_SIMPLE_STATE_OP = 23;

        public const int CSSBR_TARGET_DEAD = 5;

        /// <summary>
        /// CS_PRO_MAX is 33, one past the highest CS_PRO_ slot (32).
        /// </summary>
        public const int CS_PRO_MAX = 33;

        public const int BUFF_OP_ADD = 1;

        public const int BATTLE_BLANCE = 3;

        public const int CSEID_NEUTRAL_BORN = 49;

        public const int BATTLE_NICK_LOSE = 2;

        public const int CS_PRO_LIFE_TIME = 27;

        public const int CSBUMSG_UNIT_BORN = 6;

        // 技能移动时长
        public const int CS_PRO_SKILL_MOVE_DURATION = 7;

        public const int GENERAL_BUFF_JIANZHUSHI06_BUFF2 = 790401;

        // 不可见单位
        public const int CS_PRO_INVISIBLE_UNIT = 25;

        public const int CSEID_GGG_EQUIP_CRAFT = 105;

        /// <summary>
        /// This maximum has the same value, 4, as MAT_COLOR_ID_MAX.
        /// </summary>
        public const int MAT_SPECOLOR_ID_MAX = 4;

        // 卡牌角色的最高等级
        public const int CARD_UNIT_MAX_LEVEL = 3;

        public const int CS_PRO_STABBED_TIME = 19;

        public const int CS_MSG_BULLET_LIMIT = -20;

        public const int GGG_STAT_IN_BATTLE = 2;

        public const int CSBUS_DEAD = 1;

        public const int PIN_TB_BUFF_DATA = 7;

        public const int CSAREA_TYPE_ANTI_INVISIBLE = 1;

        public const int CS_PRO_POS_TARGET_POS_X = 10;

        public const int CSEID_GGG_EQUIP_WEAR = 104;

        public const int CSBUMSG_CREATE = 33;

        public const int C2L_CAST_HERO_SKILL = 220;

        // UNIT是否可见
        public const int CS_PRO_INVISIBLE = 9;

        public const int CS_PRO_CANNOT_SELECT_INVISIBLE = 26;

        public const int CSEID_GGG_UNIT_JUMP_BEGIN = 100;

        public const int CSEID_PLAYER_PERFORMANCE_TIPS = 74;

        /// <summary>
        /// This is 15, which differs from UNIT_BUFF_MAX_CHARP (16).
        /// </summary>
        public const int MULT_TARGET_MAX_CHARP = 15;

        public const int CSEID_SPAWM_MAX_ZERO = 75;

        // 当前剩余护盾值
        public const int CS_PRO_SHIELD = 8;

        public const int CS_PRO_VISION_RANGE = 6;

        public const int CS_PRO_MAX_SPEED = 1;

        /// <summary>
        /// One forward frame at SVR_FRAME_TIME (0.1) matches SVR_FORWARD_TIME (0.1).
        /// </summary>
        public const int SVR_FORWARD_FRAMES = 1;

        public const int PIN_TB_CUR_BUFF_DATA = 6;

        public const int C2L_SKILL_EFFECT_SET_PLAYER_STATE = 226;

        public const int GENERAL_BUFF_PETRIFACTION = 101;

        public const int POINT_SPECIAL_UNIT = 3;

        // 模拟器强制终止
        public const int CSSBR_FORCE_BREAK = 6;

        /// <summary>
        /// The INV constants turn scaled integers into doubles by multiplying instead of dividing:
        /// 2500 * INV10000, 250 * INV1000 and 25 * INV100 all give 0.25. A binary double cannot
        /// hold 0.01 exactly, so results can differ from the exact decimal by a tiny rounding
        /// error.
        /// </summary>
        public const double INV100 = 0.01;

        public const int CSBUS_MOVING = 3;

        public const int CSEID_TEAM_IDX_CHANGE = 43;

        public const int CSEID_WAVE_BRUSH_SOLDIER = 21;

        public const int CSEID_GGG_SELL_CARD = 87;

        public const int CSBUMSG_UNIT_BORN_SHOW = 46;

        public const int CSBUS_ATTACK = 2;

        public const int CSBUS_MOVING_WITH_SKILL = 5;

        public const int CSBUMSG_MOVE_BEGIN = 13;

        public const int BRR_DEFAULT = 0;

        public const int CSGM_NPCINFO = 5;

        public const int C2L_SKILLEFF_REMOVE_BY_BUFF = 210;

        public const int C2L_CSEID_MOVE = 205;

        /// <summary>
        /// OBJ_TYPE_ values run BATTLEUNIT 0, SPELL_FIELD 1, PLAYER 2, BATTLE_INST 3.
        /// </summary>
        public const int OBJ_TYPE_BATTLE_INST = 3;

        public const int CSEID_SKILL_MOVE = 17;

        public const int OBJ_TYPE_PLAYER = 2;

        /// <summary>
        /// At 10 frames per second, 50 frames is 5 seconds per package. A reconnect that covers
        /// 1000 frames therefore needs 20 packages.
        /// </summary>
        public const int SVR_RECONNECT_FRAME_PER_PKG = 50;

        public const int CSEID_GGG_UNIT_JUMP_FINISH = 99;

        // 空间类型、战斗单位
        public const int OBJ_TYPE_BATTLEUNIT = 0;

        public const int CSEID_PLAYER_SURRENDER = 62;

        public const int CSEID_GGG_ENTER_PRE_PUT_STATE = 92;

        public const int CSEID_ENTER_BATTLE = 56;

        public const int BUFF_OP_REMOVE = 3;

 
        public const int CSEID_MINE_LV_UP = 6;

        /// <summary>
        /// PIN_TB_MAX is 15, one past PIN_TB_GGG_POS_STATE (14).
        /// </summary>
        public const int PIN_TB_MAX = 15;

        // 反隐单位
        public const int CS_PRO_ANTI_INVISIBLE_UNIT = 32;

        public const int CSBUMSG_GGG_UNIT_BATTLE_MOVE = 52;

        public const int CSTEAMIDX_BLUE = 2;

        public const int CSGM_SKILL_NOCD = 4;

        public const int MAX_LITTLE_BAR_NUM_PER_TEAM = 10;

        // 模拟器战斗正常结束
        public const int CSSBR_BATTLE_END = 4;

        public const int CSEID_GGG_JUMP_END = 108;

        public const int CS_MSG_SWITCH_RUNE_INVALID_OP = -27;

        public const int CSEID_PLAYER_UNITS_SWITCH = 9;

        public const int CSEID_UNIT_DISAPPEAR_TO_ENEMY = 32;

        public const int CS_PRO_SKILL_RANGE_GROUND = 31;

        public const int GENERAL_BUFF_JIANZHUSHI06_BUFF1 = 760401;

        public const int CSBUMSG_PLAYER_SOLD_UNIT = 40;

        public const int CS_PRO_JUMP_UP_TIME = 24;

        public const int CSEID_NEUTRAL_BORN_SHOW = 55;

        public const int CSEID_HIDE_HEALTH_BAR = 64;

        public const int CSBUMSG_BATTLE_END = 28;

        public const int PIN_TB_SPECIAL_STATE = 11;

        public const int C2L_CHANGE_INVISIBLE_UNIT_BY_BUFF = 222;

        public const int C2L_CHANGE_INVISIBLE_UNIT_BY_SKILL = 221;

        public const int CS_MSG_GGG_BUY_NOT_MATCH = -104;

        public const int C2L_CSEID_ACTION_BE_HIT = 207;

        public const int C2L_BUFFADD = 202;

        public const int CSEID_UNIT_DISAPPEAR = 30;

        public const int CSEID_ATTACK = 3;

        public const int CSBUMSG_TARGET_BLOCKED = 8;

        /// <summary>
        /// CSBTL_MISC_MAX is 11, one past CSBTL_MISC_WAVE_STATE (10).
        /// </summary>
        public const int CSBTL_MISC_MAX = 11;

        /// <summary>
        /// Five frames are used here for the reconnect display.
        /// </summary>
        public const int RECONECT_SHOW_FRAME = 5;

        public const int DEFAULT_BUFF_CASTER_RESID = 10001;

        public const int CSEID_GGG_CARD_NUM_CHANGE = 101;

        public const int C2L_SETATTACKER = 233;

        public const int CSBUMSG_EQUIP_CHG = 55;

        public const int POINT_TROOP_CENTER = 2;

        public const int CS_PRO_TARGET_TYPE = 29;

        public const int SVR_VOTE_TIMEOUT = 20;

        public const int CSEID_LEAVEVIEW = 5;

        public const int CSEID_GGG_GOLD_DEC = 77;

        public const int CS_MSG_GGG_SWITCH_ONE_GRID_EMPTY = -113;

        public const int GGG_UI_CLICK_OBJ = 2;

        public const int CSBUMSG_ENTER_BATTLE_STATE = 22;

        public const int C2L_SUMMON_UNIT = 228;

        public const int C2L_CLIENT_BORN_POS = 227;

        public const int PIN_TB_GGG_MOVE = 12;

        public const int CSBUMSG_MOVE_TO_FRONT_BEGIN = 19;

        public const int C2L_SPAWN_SPELLFIELD_REAL = 212;

        public const int CSBUMSG_NOTARGET_IN_VIEW = 20;

        // 问询 需要读取一次targetList
        public const int CSBUMSG_AI_CONSIDER = 32;

        public const int CSBUMSG_UNIT_CAST_MANUALSKILL = 38;

        public const int CSEID_ATTACK_STAGE = 22;

        // 进入反隐区域
        public const int CSEID_ENTER_ANTI_INVISIBLE_AREA = 24;

        public const int CSBUMSG_PLAYER_BUY_UNIT = 39;

        public const int C2L_UNIT_SUICIDE = 216;

        public const int CSEID_GGG_EQUIP_GAIN = 106;

        public const int CSEID_BATTLE_ADD_WAVE = 54;

        public const int TOWER_UNSELECTABLE_BUFF = 913;

        public const int CSEID_GGG_UNIT_BE_ATTACK = 109;

        /// <summary>
        /// Zero is the only non-negative CS_MSG_ code.
        /// </summary>
        public const int CS_MSG_SUCCESS = 0;

        public const int CSBUMSG_SUMMON_UNIT_FINISH = 34;

        public const int CSEID_PLAYER_KILL_TIPS = 50;

        // 离开反隐区域
        public const int CSEID_LEAVE_ANTI_INVISIBLE_AREA = 25;

        public const int CSBUMSG_CAUSE_DMG = 23;

        public const int BRR_OWNER_DEAD = 1;

        public const int CSEID_STORAGE_DESTROY = 19;

        public const int CSEID_ADD_EVIL_ENERGY = 51;

        public const int PIN_TB_TARGETLOGIC = 5;

        public const int CSEID_PLAYER_SODIER_BORN = 61;

        public const int CSBUMSG_UNIT_CLIENT_DEAD = 45;

        /// <summary>
        /// The commander skill limit is 2.
        /// </summary>
        public const int COMMANDER_SKILL_MAX = 2;

        public const int CSEID_STOP_AT = 10;

        public const int MAPFUNC_REMOVEBUFF_TO_STORAGE = 4;

        // AI单位无视野
        public const int AI_BEGINNER_INVISIBLE = 2;

        public const double SVR_FORWARD_TIME = 0.1;

        // 基地修正位置
        public const int POINT_BUILDING_OFFEST = 1;

        public const int CSEID_GGG_ONE_WAVE_ALL_END = 90;

        public const int CSEID_PLAYER_UNITS_REMOVE = 40;

        public const int DEAD_SUICIDE = 2;

        public const int CS_MOVE_MODE_NONE = 0;

        public const int C2L_SPAWN_UNIT_REAL = 211;

        /// <summary>
        /// INV1000 is 1/1000. For example, 1500 * INV1000 = 1.5.
        /// </summary>
        public const double INV1000 = 0.001;

        public const int C2L_COMMANDER_SKILL_PROC = 219;

        public const int C2L_ON_MIND_CTRL = 224;

        public const int CSEID_GGG_CARDUNIT_MOVE_OK = 84;

        // 士兵变老士兵
        public const int CSEID_BECOME_OLD_SOLDIER = 65;

        /// <summary>
        /// At 234, this is the highest C2L_ id.
        /// </summary>
        public const int C2L_GRID_POS_RESET = 234;

        public const int CSEID_HERO_ENTERVIEW = 28;

        public const int CSEID_RESET_OBJ_SCALE = 45;

        public const int PIN_TB_SKILLINSTPOOL = 8;

        public const int CSEID_SKILL_STAGE_DEC = 29;

        public const int MAPFUNC_ADDBUFF_TO_STORAGE = 3;

        // 最后一轮那个等待一下再显示结果
        public const int FINAL_ROUND_DELAY = 5;

        public const int CSBUMSG_FOLLOW_PATROL = 25;

		/// <summary>
		/// PIN_TB_SIMP_STATE (3) is a separate slot from PIN_TB_STATE (2).
		/// </summary>
		public const int PIN_TB_SIMP_STATE = 3;

		/// <summary>
		/// This PIN_UNIT_ value is 1, the same as PIN_TB_ATTR_COMNTAINER. Only the prefix tells the
		/// two apart.
		/// </summary>
		public const int PIN_UNIT_MANUALSKILLREADY = 1;

        public const int C2L_CASTSKILL = 201;

        public const int CSEID_DEAD_FLY_BALL = 52;

        public const int CSBUMSG_BE_ATTCK = 4;

        /// <summary>
        /// Nested constants, referenced as CSConst.CSBattleState.BIS_ROUND and so on. The values
        /// run from BIS_ROUND 1 to BIS_END 3.
        /// </summary>
        public class CSBattleState
        {
            public const int BIS_ROUND = 1;

            public const int BIS_BIG_FIGHT = 2;

            public const int BIS_END = 3;
        }

        /// <summary>
        /// Nested constants, referenced as CSConst.CSPlayerOperation.ADD. They are declared out of
        /// numeric order; the values are ADD 1, SWITCH 2 and ADD_MINE 3.
        /// </summary>
        public class CSPlayerOperation
        {
            public const int SWITCH = 2;

            public const int ADD = 1;

            public const int ADD_MINE = 3;
        }
	}
}
