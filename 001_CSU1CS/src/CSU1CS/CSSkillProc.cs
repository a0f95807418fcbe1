/*
 * Central lookup from skill effect ID to effect object. A static constructor builds the table
 * once, with one instance per ID. Hit reads a skill stage's effect type, finds its effect and
 * calls ApplyBySkill with the stage and target. GetSkillEffect exposes the same lookup to other
 * callers. An unregistered ID returns null from GetSkillEffect and makes Hit do nothing, with no
 * error logged.
 */
using System.Collections.Generic;


namespace CSU1CS
{
	public class CSSkillProc
	{
		/// <summary>
		/// Each instance is created once and reused for every unit and every hit. Any per-call data
		/// an effect keeps in its own fields, such as the damage effect's scratch block, is
		/// overwritten on the next call.
		/// </summary>
		protected static Dictionary<int, CSSkillEffectBase> skillEffects;
	   /// <summary>
	   /// Runs once before the class is first used. Dictionary.Add throws on a repeated key, so two
	   /// IDs with the same value would make this constructor fail, and every later use of
	   /// CSSkillProc would throw TypeInitializationException.
	   /// </summary>
	   static CSSkillProc()
	   {
			skillEffects = new Dictionary<int, CSSkillEffectBase>();
	       // Three IDs, for damage, damage 2 and tower attack damage, each get their own damage
	       // instance, so each has its own scratch block.
	       skillEffects.Add((int)SkillEffectID.SEID_DAMAGE, new CSSkillEffectNormalDamage());
	       skillEffects.Add((int)SkillEffectID.SEID_ATTR_ADD, new CSSkillEffectAttrAdd());
	       skillEffects.Add((int)SkillEffectID.SEID_TRIGGER_BUFF, new CSSkillEffectBuffTrigger());
	       skillEffects.Add((int)SkillEffectID.SEID_RESTORE, new CSSkillEffectRecoverAttr());
	       skillEffects.Add((int)SkillEffectID.SEID_REMOVE_BUFF, new CSSkillEffectBuffRemove());
	       skillEffects.Add((int)SkillEffectID.SEID_SIEGE, new CSSkillEffectSiegeMode());
	       skillEffects.Add((int)SkillEffectID.SEID_DEF, new CSSkillEffectShieldAdd());
	       skillEffects.Add((int)SkillEffectID.SEID_MOVE, new CSSkillEffectMove());
	       skillEffects.Add((int)SkillEffectID.SEID_SUFFICE_FIELD, new CSSkillEffectSpellField());
	       skillEffects.Add((int)SkillEffectID.SEID_DAMAGE2, new CSSkillEffectNormalDamage());
	       skillEffects.Add((int)SkillEffectID.SEID_SUMMON_UNIT, new CSSkillEffectSummonUnit());
	       skillEffects.Add((int)SkillEffectID.SEID_TRIGGER_SIMPLE_STATE, new CSSkillEffectSimpleState());
	       skillEffects.Add((int)SkillEffectID.SEID_TRIGGER_SKILL_MAPPING, new CSSkillEffectSkillMappingTrigger()); 
	       skillEffects.Add((int)SkillEffectID.SEID_REMOVE_SKILL_MAPPING, new CSSkillEffectSkillMappingRemove());
	       skillEffects.Add((int)SkillEffectID.SEID_DISAPPEAR, new CSSkillEffectDisapear());
	       skillEffects.Add((int)SkillEffectID.SEID_EFFECT, new CSSkillEffectSpecialState());
	       skillEffects.Add((int)SkillEffectID.SEID_ADD_ANTI_INVISIBLE_AREA, new CSAddAntiInvisibleArea());
	       skillEffects.Add((int)SkillEffectID.SEID_SUMMON_DESTORY, new CSSkillEffectSummonDestory());
	       skillEffects.Add((int)SkillEffectID.SEID_RALLY_BEGIN, new CSSkillEffectRallyBegin());
	       skillEffects.Add((int)SkillEffectID.SEID_RALLY_CHECK_BREAK, new CSSkillEffectRallyCheckEnd());
	       skillEffects.Add((int)SkillEffectID.SEID_REMOVE_SIMPLE_STATE, new CSSkillEffectRemoveSimpleState());
	       skillEffects.Add((int)SkillEffectID.SEID_DISAPPEAR_2_ENEMY, new CSSkillEffectDisapearToEnemy());
	       skillEffects.Add((int)SkillEffectID.SEID_SUICIDE, new CSSkillEffectSucide());
	       skillEffects.Add((int)SkillEffectID.SEID_RECORD_ATTR, new CSSkillEffectSaveAttr());
	       skillEffects.Add((int)SkillEffectID.SEID_BUFF_CLEAR, new CSSkillEffectBuffClear());
	       skillEffects.Add((int)SkillEffectID.SEID_TAUNT_BULLET, new CSSkillEffectTauntBullet());
	       skillEffects.Add((int)SkillEffectID.SEID_LINK_UNIT, new CSSkillEffectLinkUnit());
	       // SEID_GIVEN_MINE and SEID_MINE_GIVEN are separate keys bound to different effect
	       // classes.
	       skillEffects.Add((int)SkillEffectID.SEID_GIVEN_MINE, new CSSkillEffectAddDropMine());
	       skillEffects.Add((int)SkillEffectID.SEID_ACID_RAIN_AREA, new CSSkillEffectAcidRainArea());
	       skillEffects.Add((int)SkillEffectID.SEID_MINE_COLLECTOR, new CSSkillEffectMineCollectorArea());
	       skillEffects.Add((int)SkillEffectID.SEID_REFRESH_AI, new CSSkillEffectRefreshAI());
	       skillEffects.Add((int)SkillEffectID.SEID_COMMAND_SKILL_PROC, new CSSkillEffectCommandSkillProc());
	       skillEffects.Add((int)SkillEffectID.SEID_COMMAND_SKILL_STAGE, new CSSkillEffectCommandSkillStage());
	       skillEffects.Add((int)SkillEffectID.SEID_DESTROY_SPELL_FIELD, new CSSkillEffectDestroySpellField());
	       skillEffects.Add((int)SkillEffectID.SEID_RESELECT_MUL_TARGETS, new CSSkillEffectReselectMultTargets());
	       skillEffects.Add((int)SkillEffectID.SEID_RESTORE_ATTR_BY_TARGETS_COUNT, new CSSkillEffectRecoverAttrByTargetsCount());
	       skillEffects.Add((int)SkillEffectID.SEID_MODIFY_SKILL_PROPERTY, new CSSkillEffectModifySkillProperty());
	       skillEffects.Add((int)SkillEffectID.SEID_CURE, new CSSkillEffectCure());
	       skillEffects.Add((int)SkillEffectID.SEID_INVINCIBLE_AREA, new CSSkillEffectInvincibleArea());
	       skillEffects.Add((int)SkillEffectID.SEID_CAST_HERO_SKILL, new CSSkillEffectCastHeroSkill());
	       skillEffects.Add((int)SkillEffectID.SEID_REPLACE_AI, new CSSkillEffectReplaceAI());
	       skillEffects.Add((int)SkillEffectID.SEID_SUMMON_NEUTRAL_UNIT, new CSSkillEffectSummonNeutralUnit());
	       skillEffects.Add((int)SkillEffectID.SEID_SUMMON_UNIT_TO_KILLER, new CSSkillEffectSummonUnitToKiller());
	       skillEffects.Add((int)SkillEffectID.SEID_SET_SCALE, new CSSkillEffectSetScale());
	       skillEffects.Add((int)SkillEffectID.SEID_MOVE_TO_CASTER, new CSSkillEffectMoveToCaster());
	       skillEffects.Add((int)SkillEffectID.SEID_TOWER_ATTACK_DAMAGE, new CSSkillEffectNormalDamage());
	       skillEffects.Add((int)SkillEffectID.SEID_STABBED, new CSSkillEffectStabbed());
	       skillEffects.Add((int)SkillEffectID.SEID_HP_ABSORB, new CSSkillEffectHPAbsorb());
	       skillEffects.Add((int)SkillEffectID.SEID_SET_U3D_OBJ_VISIBLE, new CSSkillEffectSetU3dObjVisible());
	       skillEffects.Add((int)SkillEffectID.SEID_FAKE_DEAD, new CSSkillEffectFakeDead());
	       skillEffects.Add((int)SkillEffectID.SEID_SET_AI_TARGET, new CSSkillEffectSetAITarget());
	       skillEffects.Add((int)SkillEffectID.SEID_MOVE_TO_BASE, new CSSkillMoveToBase());
	       skillEffects.Add((int)SkillEffectID.SEID_RESET_SCALE, new CSSkillEffectResetScale());
	       skillEffects.Add((int)SkillEffectID.SEID_DEAD_FLY_BALL, new CSSkillEffectDeadFlyBall());
	       skillEffects.Add((int)SkillEffectID.SEID_SET_MOVE_TO_POS, new CSSkillEffectSetMoveToPos());
	       skillEffects.Add((int)SkillEffectID.SEID_MOVE_AND_STOP, new CSSkillEffectMoveAndStop());
	       skillEffects.Add((int)SkillEffectID.SEID_KILL_SELF_SUMMON_UNIT, new CSSkillEffectKillSelfSummonUnit());
	       skillEffects.Add((int)SkillEffectID.SEID_BREAK_ALL_SKILL, new CSSkillEffectBreakAllSkill());
	       skillEffects.Add((int)SkillEffectID.SEID_SUMMON_UNIT2, new CSSkillEffectSummonUnit2());
	       skillEffects.Add((int)SkillEffectID.SEID_CHANGE_INVISIBILITY, new CSSkillEffectChangeInvisibility());
	       skillEffects.Add((int)SkillEffectID.SEID_JUMP_UP, new CSSkillEffectJumpUp());
	       skillEffects.Add((int)SkillEffectID.SEID_CHANGE_PROPERTY, new CSSkillEffectChangeProperty());
	       skillEffects.Add((int)SkillEffectID.SEID_ROTATE, new CSSkillEffectRotate());
	       skillEffects.Add((int)SkillEffectID.SEID_SET_BORN_POS, new CSSkillEffectSetBornPos());
	       skillEffects.Add((int)SkillEffectID.SEID_SET_ARMOR, new CSSkillEffectSetArmorType());
	       skillEffects.Add((int)SkillEffectID.SEID_TOWER_CAST_SKILL, new CSSkillEffectTowerCastSkill());
	       skillEffects.Add((int)SkillEffectID.SEID_TOWER_ADD_BUFF, new CSSkillEffectTowerAddBuff());
	       skillEffects.Add((int)SkillEffectID.SEID_BREAK_OTHER_SKILL, new CSSkillEffectBreakOtherSkill());
	       skillEffects.Add((int)SkillEffectID.SEID_TOWER_REMOVE_BUFF, new CSSkillEffectTowerRemoveBuff());
	       skillEffects.Add((int)SkillEffectID.SEID_HIDE_HEALTH_BAR, new CSSkillEffectHideHealthBar());
	       skillEffects.Add((int)SkillEffectID.SEID_SPAWN_SPAWN_UNIT_IMMEDAT, new CSSkillEffectSpwnSpawnUnitImmediat());
	       skillEffects.Add((int)SkillEffectID.SEID_TELEPORT, new CSSkillEffectTeleport());
	       skillEffects.Add((int)SkillEffectID.SEID_MINE_GIVEN, new CSSkillEffectMineGiven());
	       skillEffects.Add((int)SkillEffectID.SEID_SET_KILLER_PLAYER_STATE, new CSSkillEffectSetKillerPlayerState());
	       skillEffects.Add((int)SkillEffectID.SEID_SET_KILLER_TEAM_PLAYER_STATE, new CSSkillEffectSetKillerTeamPlayerState());
	       skillEffects.Add((int)SkillEffectID.SEID_SET_INVISIBLE_MAT_INDEX, new CSSkillEffectSetInvisibleMatIndex());
	       skillEffects.Add((int)SkillEffectID.SEID_DELETE_SUMMON_UNIT, new CSSkillEffectDeleteSummonUnit());
	    }

		/// <summary>
		/// Returns the registered effect for seType, or null when none is registered. TryGetValue
		/// leaves the out variable null on a miss.
		/// </summary>
		public static CSSkillEffectBase GetSkillEffect(int seType)
	    {
			CSSkillEffectBase skillEffect = null;
	       skillEffects.TryGetValue(seType, out skillEffect);
	       return skillEffect;
	    }

		/// <summary>
		/// Dispatches one skill stage hit by the stage's effect_type. A null target returns before
		/// any lookup, so no effect ever receives a null target from here.
		/// </summary>
		public static void Hit(CSBUCSkillInst skillInst, CSBattleUnit atker, CSBattleUnit targetObj, 
		                       CSCSkillStageDesc stageDesc, CSPoint2D targetPos)
		{
	       int seType = stageDesc.effect_type;
	       if (targetObj == null)
	       {
	           return;
	       }
	       //技能效果
	       CSSkillEffectBase skillEffect = null;
	       skillEffects.TryGetValue((int)seType, out skillEffect);
	       // An unknown effect type is skipped silently.
	       if (skillEffect != null)
	       {
	            skillEffect.ApplyBySkill(skillInst, atker, targetObj, targetPos, stageDesc);
	       }
		}
	}
}
