/*
 * Implements a set of battle effects, each a subclass of CSSkillEffectBase that overrides
 * ApplyBySkill for when a skill stage lands, ApplyByBuff for when a buff takes hold, and usually
 * RemoveByBuff for when that buff ends. Skill paths read their numbers from the stage descriptor's
 * effect_param fields, and buff paths read them from the buff effect descriptor's param fields.
 * Effects work in four ways: they queue Lua events on a unit's EventQueue, send attribute messages
 * through SendMsg, toggle simple states on StateCtrl, or call the unit's movement, AI, target,
 * summon and skill-pool controllers. None of the classes holds fields. Where an ApplyByBuff sets a
 * state or adds an attribute, the matching RemoveByBuff in the same class undoes it on the buff
 * owner.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Network;
using libx;
using Logger;

namespace MELVAREX
{
	/// <summary>
	/// Queues the disappear-to-enemy Lua event on the target, passing effect_param1 or param1.
	/// RemoveByBuff queues nothing, so ending the buff does not reverse the event.
	/// </summary>
	public class CSSkillEffectDisapearToEnemy : CSSkillEffectBase
	{
		public CSSkillEffectDisapearToEnemy()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
		    target.EventQueue.LuaCSEID_UNIT_DISAPPEAR_TO_ENEMY(stageDesc.effect_param1);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
            target.EventQueue.LuaCSEID_UNIT_DISAPPEAR_TO_ENEMY(effectDesc.param1);
        }

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}

	public class CSSkillEffectSaveAttr : CSSkillEffectBase
	{
		public CSSkillEffectSaveAttr()
		{}

		/// <summary>
		/// Copies the current value of the attribute indexed by effect_param1 into the
		/// CSEOACIAI_TYPE_SAVE slot of the same unit. For example, if that attribute holds 350, the
		/// save slot becomes 350. Each call overwrites the previous saved value.
		/// </summary>
		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
            int save_attr_index = (int)CSBUCEventOrAttrConvertAttrIndex.CSEOACIAI_TYPE_SAVE;
            double save_attr_value = target.AttrContainer.GetVal(stageDesc.effect_param1);
            target.AttrContainer.SetVal(save_attr_index, save_attr_value);
        }

		/// <summary>
		/// Works the same as the skill path but takes the source index from param1. RemoveByBuff
		/// leaves the saved value in place.
		/// </summary>
		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{
            int save_attr_index = (int)CSBUCEventOrAttrConvertAttrIndex.CSEOACIAI_TYPE_SAVE;
            double save_attr_value = target.AttrContainer.GetVal(effectDesc.param1);
            target.AttrContainer.SetVal(save_attr_index, save_attr_value);
        }

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{}
	}

	/// <summary>
	/// Each of the three entry points only logs an error and changes no battle state.
	/// </summary>
	public class CSSkillEffectTauntBullet : CSSkillEffectBase
	{
		public CSSkillEffectTauntBullet()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
            WELLANOLogBase.LogErr("effect is deprecated");
        }

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{
            WELLANOLogBase.LogErr("effect is deprecated");
        }

		public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
		{
            WELLANOLogBase.LogErr("effect is deprecated");
        }
	}

	public class CSSkillEffectLinkUnit : CSSkillEffectBase
	{
		public CSSkillEffectLinkUnit()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{}

		public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
		{}
	}

	public class CSSkillEffectAddDropMine : CSSkillEffectBase
	{
		public CSSkillEffectAddDropMine()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{}

		public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
		{}
	}

	/// <summary>
	/// Only the skill path acts; buffs neither refresh nor restore the AI.
	/// </summary>
	public class CSSkillEffectRefreshAI : CSSkillEffectBase
	{
		public CSSkillEffectRefreshAI()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
            // 设置了眩晕，就刷新无效
            if(target.StateCtrl.HasSimpleState(CSUnitSimpleStateIndex.CS_STATE_STUN_INDEX))
            {
                return;
            }
            // Rebuilds the target's behaviour tree on the spot. CSSkillEffectStabbed sets the stun
            // state, so a stabbed unit returns early above.
            target.AI.UpdateBTTree();
        }

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{}

		public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
		{}
	}

	public class CSSkillEffectCommandSkillStage : CSSkillEffectBase
	{
		public CSSkillEffectCommandSkillStage()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
        {
            // The event goes on the caster's queue and carries the caster's player index, the
            // casting skill and the target's netID.
            caster.EventQueue.LuaCommanderSkillStage(caster.playerIdx, skillInst.SkillID, target.netID);
        }

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{}

		public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
		{}
	}

	public class CSSkillEffectCommandSkillProc : CSSkillEffectBase
	{
		public CSSkillEffectCommandSkillProc()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst,CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
            int state = stageDesc.effect_param1;
            int desc_id = stageDesc.effect_param2;
            // A zero or negative effect_param2 falls back to the casting skill's ID. For example,
            // param2 = 0 with SkillID 3005 reports desc 3005 together with the state from
            // effect_param1.
            if (desc_id <= 0)
            {
                desc_id = skillInst.SkillID;
            }
            caster.EventQueue.LuaCommanderSkillProc(caster.playerIdx, desc_id, state);
        }

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{}

		public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
		{}
	}

	public class CSSkillEffectDestroySpellField : CSSkillEffectBase
	{
		public CSSkillEffectDestroySpellField()
		{}

		/// <summary>
		/// Asks the target's SummonCtrl to destroy the spell field whose summon unit ID is
		/// effect_param1; the buff path reads param1 instead.
		/// </summary>
		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
            int summon_unit_id = stageDesc.effect_param1;
            target.SummonCtrl.DestroySpellField(summon_unit_id);
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
        {
            int summon_unit_id = effectDesc.param1;
            target.SummonCtrl.DestroySpellField(summon_unit_id);
        }
        public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
		{}
	}

	public class CSSkillEffectReselectMultTargets : CSSkillEffectBase
	{
		public CSSkillEffectReselectMultTargets()
		{}

		/// <summary>
		/// Works out a target count, search range and filter, then has the target's
		/// MultTargetsLogic reselect its targets. Stage parameters override the skill table
		/// wherever they are nonzero.
		/// </summary>
		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
            //效果参数1,多目标技能对象数量计算公式计算
            int op_param1 = stageDesc.effect_param1;

            //效果参数2,多目标技能对象数量
            int target_count = 0;

            //效果参数3,多目标技能表的目标搜索范围值
            double mult_range = 0;

            //效果参数4,多目标技能表的目标类型
            int mult_filter = 0;

            // The skill descriptor is looked up by the caster's player index and the skill ID. It
            // is fetched on every call but only read when param3 or param4 is zero.
            CSCSkillSDesc skill_desc = caster.mgr.GetSkillSDescFromPlayerDBModifier(caster.GetPlayerIdx(), skillInst.SkillID);

            mult_range = stageDesc.effect_param3;
            // Only an exact zero falls back to the table range; any other value, negative
            // included, is used as given.
            if(mult_range == 0)
            {
                //技能表的目标搜索范围值
                mult_range = skill_desc.range;
            }

            mult_filter = stageDesc.effect_param4;
            if(mult_filter == 0)
            {
                //技能表的目标类型
                mult_filter = skill_desc.target_filter;
            }

            // op_param1 picks how the count is formed. Any value other than 0, 1 or 2 leaves
            // target_count at 0.
            if (op_param1 == 0)
            {
                //直接读取
                target_count = stageDesc.effect_param2;
            }
            else if(op_param1 == 1)
            {
                //读取英雄属性index除以对应单位的召唤单位数量上限 向上取整
                int hero_id = caster.GetResID();
                double attr_value = caster.AttrContainer.GetVal(stageDesc.effect_param2);
                CSCUnitAttrDesc unit_attr_desc = (CSCUnitAttrDesc)CSCGameDB.GetInstance().GetUnitAttrDesc(hero_id);

                // Count = ceil(attribute / drone_sd_limit of the caster's unit entry). For
                // example, an attribute of 7 with a limit of 3 gives ceil(2.33) = 3.
                target_count = (int)Math.Ceiling(attr_value / unit_attr_desc.drone_sd_limit);

            }
            else if(op_param1==2)
            {
                //读取英雄属性index乘以一个万分比 再除以对应单位的召唤单位数量上限 向上取整
                int hero_id = caster.GetResID();
                double attr_value = caster.AttrContainer.GetVal(stageDesc.effect_param2);
                CSCUnitAttrDesc unit_attr_desc = (CSCUnitAttrDesc)CSCGameDB.GetInstance().GetUnitAttrDesc(hero_id);

                // effect_param6 is a ten-thousandths factor applied before the division. For
                // example, an attribute of 20 with param6 = 5000 gives 10; divided by a limit of 4
                // that is 2.5, which rounds up to 3.
                target_count = (int)Math.Ceiling(attr_value * ((double)stageDesc.effect_param6 / 10000) / unit_attr_desc.drone_sd_limit);

            }

            int envr_type = 0;
            envr_type = stageDesc.range_type;

            int select_type = stageDesc.effect_param5;
            bool select_from_origin_list = false;
            // Values of 100 and above carry a flag: the extra 100 marks selection from the
            // original list and is stripped off. For example, 102 becomes select type 2 with the
            // flag set, and 2 stays type 2 without the flag.
            if (select_type >= 100)
            {
                select_from_origin_list = true;
                select_type = select_type - 100;
            }

            // effect_param7 and effect_param8 are passed through unchanged, along with the skill
            // ID used for the selection.
            target.MultTargetsLogic.ReselectMultTargets(mult_filter, target_count,
                select_type, mult_range, envr_type, stageDesc.effect_param7,stageDesc.effect_param8,skillInst.SkillID, select_from_origin_list);
        }
        
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{            
        }
        public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
		{}
	}

	public class CSSkillEffectRecoverAttrByTargetsCount : CSSkillEffectBase
	{
		public CSSkillEffectRecoverAttrByTargetsCount()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
            int attr_index = stageDesc.effect_param1;
            int attr_value = stageDesc.effect_param2;
            int attr_type = stageDesc.effect_param3;

            int target_count = 0;
            // The count comes from the caster's current multi-target list, such as one filled by
            // CSSkillEffectReselectMultTargets. A null list counts as zero, so the message is
            // still sent but with zero amounts.
            List<CSBattleUnit> target_list = caster.MultTargetsLogic.GetMultTargets();
            if(target_list!=null)
            {
                target_count = target_list.Count;
            }

            // Both effect_param2 and effect_param3 are multiplied by the count. For example,
            // param2 = 50 with 4 targets adds 200 to the attribute indexed by param1, and param3
            // is sent multiplied by 4.
            target.SendMsg(CSBUCEventWithMessageIndex.CSEWMI_ADD_ATTR_PAIR, CSBUCMsgParamAttrAdd.Alloc(attr_index, attr_value * target_count, attr_type * target_count));
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{}
        public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
		{}
	}

	public class CSSkillEffectModifySkillProperty : CSSkillEffectBase
	{
		public CSSkillEffectModifySkillProperty()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
            // Sets one skill property on the target's skill pool, with effect_param1 as the key
            // and effect_param2 as the value. The buff path uses param1 and param2, and buff
            // removal does not revert the property.
            target.SkillInstPool.SetSkillProperty(stageDesc.effect_param1, stageDesc.effect_param2);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            target.SkillInstPool.SetSkillProperty(effectDesc.param1, effectDesc.param2);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
		{}
	}

	public class CSSkillEffectCure : CSSkillEffectBase
	{
		public CSSkillEffectCure()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
            // Heal = effect_param2 × (1 + caster heal percent / 10000). For example, param2 = 1000
            // with a heal percent of 2500 gives 1250 HP. effect_param3 is sent as the third value
            // of the attribute message.
            double hp_value = stageDesc.effect_param2 * (1 + caster.AttrContainer.GetVal((int)CSBATTLEUNIT_PROPERTY.CSBUP_HEAL_VALUE_PERCENT) * 0.0001);
            int show_type = stageDesc.effect_param3;
            target.SendMsg(CSBUCEventWithMessageIndex.CSEWMI_ADD_ATTR_PAIR, CSBUCMsgParamAttrAdd.Alloc((int)CSBATTLEUNIT_PROPERTY.CSBUP_HP, hp_value, show_type));

        }

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{
            // The heal bonus is read from the buff's root caster rather than from the owner or the
            // target, so a chained buff still scales with whoever started the chain.
            CSBattleObj _caster = buffInst.GetRootCaster();
            double hp_value = effectDesc.param2 * (1 + _caster.AttrContainer.GetVal((int)CSBATTLEUNIT_PROPERTY.CSBUP_HEAL_VALUE_PERCENT) * 0.0001);
            int show_type = effectDesc.param3;
            target.SendMsg(CSBUCEventWithMessageIndex.CSEWMI_ADD_ATTR_PAIR, CSBUCMsgParamAttrAdd.Alloc((int)CSBATTLEUNIT_PROPERTY.CSBUP_HP, hp_value, show_type));
        }
	}

	public class CSSkillEffectCastHeroSkill : CSSkillEffectBase
	{
		public CSSkillEffectCastHeroSkill()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
			int skill_id = skillInst.SkillID;

            // The skill ID is looked up among commander skills. When there is no entry, nothing is
            // queued; otherwise the entry's outbuilding_id goes to the Lua cast event on the
            // caster's queue.
            CSCCommnanderSkillSDesc _commander_skill_sdesc = (CSCCommnanderSkillSDesc)CSCGameDB.GetInstance().GetCommanderSkillSDesc(skill_id);
            if (_commander_skill_sdesc != null)
            {
                caster.EventQueue.LuaCastHeroSkill(caster.playerIdx, _commander_skill_sdesc.outbuilding_id);
            }
        }
	}

	public class CSSkillEffectReplaceAI : CSSkillEffectBase
	{
		public CSSkillEffectReplaceAI()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster,CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
        {
            int new_ai_type = stageDesc.effect_param1;
            // Both branches rebuild with the value of effect_param1, so a 0 rebuilds with type 0.
            // That is also the type RemoveByBuff restores.
            if(new_ai_type!=0)
            {
                target.AI.ReBuildBehaviorTreeWithAiType(new_ai_type);
            }
            else
            {
                target.AI.ReBuildBehaviorTreeWithAiType(0);
            }
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int new_ai_type = effectDesc.param1;
            if (new_ai_type != 0)
            {
                target.AI.ReBuildBehaviorTreeWithAiType(new_ai_type);
            }
            else
            {
                target.AI.ReBuildBehaviorTreeWithAiType(0);
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            // Restores AI type 0 on the buff owner. An owner that is not a CSBattleUnit is
            // skipped.
            CSBattleUnit _owner = buffInst.GetOwner() as CSBattleUnit;
            if(_owner!=null)
            {
                _owner.AI.ReBuildBehaviorTreeWithAiType(0);
            }
        }

    }

	public class CSSkillEffectSetScale : CSSkillEffectBase
	{
		public CSSkillEffectSetScale()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
			int scale_point = stageDesc.effect_param1;
            int scale_percent = stageDesc.effect_param2;
            int scale_time = stageDesc.effect_param3;

            // A time of 0 is sent as 1, so an instant change reaches the event as the smallest
            // nonzero duration. effect_param1 and effect_param2 are passed on as the scale point
            // and percent.
            if (scale_time == 0)
            {
                // 瞬间变化
                scale_time = 1;
            }
            
            target.EventQueue.LuaCSEID_SET_OBJ_SCALE(target.netID, scale_point, scale_percent, scale_time);
        }

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{
            // The event is queued on the owner's queue but names the target's netID. Nothing is
            // queued when the owner is not a CSBattleUnit.
            CSBattleUnit ownerUnit = buffInst.GetOwner() as CSBattleUnit;
            if (ownerUnit != null)
            {
                int scale_point = effectDesc.param1;
                int scale_percent = effectDesc.param2;
                int scale_time = effectDesc.param3;

                if (effectDesc.param3 == 0)
                {
                    // 瞬间变化
                    scale_time = 1;
                }                

              ownerUnit.EventQueue.LuaCSEID_SET_OBJ_SCALE(target.netID, scale_point, scale_percent, scale_time);
            }            
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{}
	}

	public class CSSkillEffectResetScale : CSSkillEffectBase
	{
		public CSSkillEffectResetScale()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
			int scale_point = stageDesc.effect_param1;
            int scale_time = stageDesc.effect_param2;

            // Applies the same zero-to-one rule to the time as CSSkillEffectSetScale, taking the
            // time from the second parameter, because reset has no percent.
            if (stageDesc.effect_param2 == 0)
            {
                scale_time = 1;
            }
            
            target.EventQueue.LuaCSEID_RESET_OBJ_SCALE(target.netID, scale_point, scale_time);
        }

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{
            CSBattleObj ownerUnit = buffInst.Owner;

            int scale_point = effectDesc.param1;
            int scale_time = effectDesc.param2;

            if (effectDesc.param2 == 0)
            {
                scale_time = 1;
            }
            
            target.EventQueue.LuaCSEID_RESET_OBJ_SCALE(target.netID, scale_point, scale_time);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{}
	}

    public class CSSkillEffectSetU3dObjVisible : CSSkillEffectBase
    {
        public CSSkillEffectSetU3dObjVisible()
        { }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // effect_param1 names which referenced object to change and effect_param2 its
            // visibility; both go unchanged to the target's Lua event. The buff path uses param1
            // and param2, and removal queues nothing.
            int ref_index = stageDesc.effect_param1;
            int visible = stageDesc.effect_param2;
            target.EventQueue.LuaCSEID_SET_OBJ_VISIBLE(ref_index, visible);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int ref_index = effectDesc.param1;
            int visible = effectDesc.param2;
            target.EventQueue.LuaCSEID_SET_OBJ_VISIBLE(ref_index, visible);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        { }
    }

    public class CSSkillEffectMoveToCaster : CSSkillEffectBase
	{
		public CSSkillEffectMoveToCaster()
		{}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target,CSPoint2D targetPos,CSCSkillStageDesc stageDesc)
		{
        }

		/// <summary>
		/// The skill path does nothing. The buff path pulls the owner toward the buff's caster.
		/// </summary>
		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target,CSCBuffEffectDesc effectDesc)
		{
            // 无论是光环还是buff，都需要把光环或buff的施加者作为目标传进来
            target.TargetLogic.LockTarget(buffInst.GetCasterID(), effectDesc.param1);

            // After the lock, the owner becomes unselectable, gets a temporary -50 speed percent
            // change keyed by this buff's ID and layer, has all running skills broken, and then
            // starts moving along its path.
            CSBattleUnit ownerUnit = buffInst.GetOwner() as CSBattleUnit;
            ownerUnit.StateCtrl.SetSimpleState(CSUnitSimpleStateIndex.CS_STATE_NO_SELECTED_INDEX);
            ownerUnit.SendMsg(CSBUCEventWithMessageIndex.CSEWMI_ADD_ATTR_NO_EFFECT_PAIR, CSBUCMsgParamAttrChgTmp.Alloc((int)CSBATTLEUNIT_PROPERTY.CSBUP_SPEED_PERCENT, -50, buffInst.GetID(), buffInst.GetLayer(), false, 0));
            ownerUnit.SkillInstPool.BreakAll();
            ownerUnit.Movement.MoveWithPath();
        }
        public override void RemoveByBuff(CSBUCBuffInst buffInst,CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.GetOwner() as CSBattleUnit;
            if(ownerUnit!=null)
            {
                ownerUnit.StateCtrl.RemoveSimpleState(CSUnitSimpleStateIndex.CS_STATE_NO_SELECTED_INDEX);
                // Sends a change keyed by the same buff ID and layer, with the flag set to true
                // and a value of 0, which ends the slowdown added in ApplyByBuff. The state is
                // cleared first.
                ownerUnit.SendMsg(CSBUCEventWithMessageIndex.CSEWMI_ADD_ATTR_NO_EFFECT_PAIR, CSBUCMsgParamAttrChgTmp.Alloc((int)CSBATTLEUNIT_PROPERTY.CSBUP_SPEED_PERCENT, 0, buffInst.GetID(), buffInst.GetLayer(), true, 0));

            }
        }
	}

    public class CSSkillEffectStabbed : CSSkillEffectBase
    {
        public CSSkillEffectStabbed() { }


        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            
        }


        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.GetOwner() as CSBattleUnit;
            // Sets unbreakable and stun together, breaks every running skill, then stores the
            // remaining control time in seconds taken from the buff duration. For example, 1500 ms
            // becomes 1.5.
            ownerUnit.StateCtrl.SetSimpleState(CSUnitSimpleStateIndex.CS_STATE_UNBREAKABLE_INDEX);
            ownerUnit.StateCtrl.SetSimpleState(CSUnitSimpleStateIndex.CS_STATE_STUN_INDEX);
            ownerUnit.SkillInstPool.BreakAll();

            CSCBuffSDesc buffSDesc = buffInst.GetBuffSDesc();
            ownerUnit.SetVal((int)CSBATTLEUNIT_PROPERTY.CSBUP_CC_TIME_REMAIN_SECOND, (double)buffSDesc.duration / 1000);
            ownerUnit.Movement.StabbedAtCurPos();
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.GetOwner() as CSBattleUnit;
            if(ownerUnit!=null)
            {
                ownerUnit.StateCtrl.RemoveSimpleState(CSUnitSimpleStateIndex.CS_STATE_UNBREAKABLE_INDEX);
                // Clears both states set in ApplyByBuff and stops the owner's movement.
                ownerUnit.StateCtrl.RemoveSimpleState(CSUnitSimpleStateIndex.CS_STATE_STUN_INDEX);
                ownerUnit.Movement.MoveStop();
            }
        }
    }

    public class CSSkillEffectHPAbsorb : CSSkillEffectBase
    {
        public CSSkillEffectHPAbsorb() { }


        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {

        }


        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.Owner as CSBattleUnit;
            // Sets the absorb state and adds param1 to the owner's absorb percent attribute, with
            // 0 as the third message value.
            ownerUnit.StateCtrl.SetSimpleState(CSUnitSimpleStateIndex.CS_STATE_HP_ABSORB_EFFECT_INDEX);

            int absorb_value_percent = effectDesc.param1;
            ownerUnit.SendMsg(CSBUCEventWithMessageIndex.CSEWMI_ADD_ATTR_PAIR, CSBUCMsgParamAttrAdd.Alloc((int)CSBATTLEUNIT_PROPERTY.CSBUP_HP_ABSORB_PERCENT_VALUE, absorb_value_percent, 0));
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.Owner as CSBattleUnit;
            ownerUnit.StateCtrl.RemoveSimpleState(CSUnitSimpleStateIndex.CS_STATE_HP_ABSORB_EFFECT_INDEX);
            // Removal subtracts the percentage this buff added, so overlapping absorb buffs
            // each take back only their own share.
            ownerUnit.SendMsg(CSBUCEventWithMessageIndex.CSEWMI_ADD_ATTR_PAIR, CSBUCMsgParamAttrAdd.Alloc((int)CSBATTLEUNIT_PROPERTY.CSBUP_HP_ABSORB_PERCENT_VALUE, -effectDesc.param1, 0));
        }
    }

    public class CSSkillEffectFakeDead : CSSkillEffectBase
    {
        public CSSkillEffectFakeDead() { }


        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {

        }


        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.Owner as CSBattleUnit;
            CSStateCtrl stateCtrl = ownerUnit.StateCtrl;
            stateCtrl.SetSimpleState(CSUnitSimpleStateIndex.CS_STATE_DEAD_GOTO_EARTH_INDEX);
            stateCtrl.SetSimpleState(CSUnitSimpleStateIndex.CS_STATE_UNSELECTED_INDEX);
            // The owner's battle side index decides which entry of s_enemyBasePos it walks to.
            int basePosIndex = (int)ownerUnit.AttrContainer.GetVal((int)CSBATTLEUNIT_PROPERTY.CSBUP_BATTLE_SIDE_INDEX);

            // With param1 = 0, the side is flipped by index % 2 + 1, so side 1 maps to 2 and side
            // 2 maps to 1. Any nonzero param1 uses the side index as it is.
            if (effectDesc.param1 == 0)
            {
                // 如果参数为0，则不能只看battle_side,也要看camp id;特别用于处理SpecificUnit技能的特殊情况
                basePosIndex = basePosIndex % 2 + 1;
            }

            // Only indices from 1 to the table length move the unit. Out-of-range indices still
            // leave both states set, with no movement.
            if (basePosIndex > 0 && basePosIndex <= CSDataUtil.s_enemyBasePos.Length)
            {
                CSPoint2D goto_earch_pos = CSDataUtil.s_enemyBasePos[basePosIndex - 1];
                ownerUnit.Movement.MoveToPos2(goto_earch_pos);
            }
           
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.Owner as CSBattleUnit;
            if(ownerUnit!=null)
            {
                // Clears both states and stops the position move started by MoveToPos2.
                ownerUnit.StateCtrl.RemoveSimpleState(CSUnitSimpleStateIndex.CS_STATE_DEAD_GOTO_EARTH_INDEX);
                ownerUnit.StateCtrl.RemoveSimpleState(CSUnitSimpleStateIndex.CS_STATE_UNSELECTED_INDEX);
                ownerUnit.Movement.StopMoveToPos();
            }
        }
    }

    public class CSSkillEffectSetAITarget : CSSkillEffectBase
    {
        public CSSkillEffectSetAITarget() { }


        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // The caster locks onto the target, and effect_param1 is passed as the lock's second
            // argument.
            caster.TargetLogic.LockTarget(target.netID, stageDesc.effect_param1);
            
        }


        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.GetOwner() as CSBattleUnit;
            // The buff owner locks onto the buff's caster using the limited-time force type.
            // RemoveByBuff repeats the lock with 0 for the same caster.
            ownerUnit.TargetLogic.LockTarget(buffInst.Caster.netID, (double)CSBATTLE_TARGET_FORCE_TYPE.CSBTFT_LIMITED_TIME);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.GetOwner() as CSBattleUnit;
            if(ownerUnit!=null)
            {
                ownerUnit.TargetLogic.LockTarget(buffInst.Caster.netID, 0);
            }
        }
    }

    public class CSSkillMoveToBase : CSSkillEffectBase
    {
        public CSSkillMoveToBase() { }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // The target always heads for the base picked by side index % 2 + 1. For example, side
            // 1 gives index 2 and s_enemyBasePos[1]. A negative side gives 0 or less and fails the
            // range check, so no move happens.
            int basePosIndex = (int)target.AttrContainer.GetVal((int)CSBATTLEUNIT_PROPERTY.CSBUP_BATTLE_SIDE_INDEX) % 2 + 1;


            if (basePosIndex > 0 && basePosIndex <= CSDataUtil.s_enemyBasePos.Length)
            {
                CSPoint2D goto_earch_pos = CSDataUtil.s_enemyBasePos[basePosIndex - 1];
                target.Movement.MoveToPos(goto_earch_pos);
            }
            
        }


        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.Owner as CSBattleUnit;
            // The buff path moves the target, not the owner, by the same rule as the skill path.
            // RemoveByBuff does nothing.
            int basePosIndex = (int)target.AttrContainer.GetVal((int)CSBATTLEUNIT_PROPERTY.CSBUP_BATTLE_SIDE_INDEX) % 2 + 1;

            if (basePosIndex > 0 && basePosIndex <= CSDataUtil.s_enemyBasePos.Length)
            {
                CSPoint2D goto_earch_pos = CSDataUtil.s_enemyBasePos[basePosIndex - 1];
                target.Movement.MoveToPos(goto_earch_pos);
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            
        }
    }

    public class CSSkillEffectDeadFlyBall : CSSkillEffectBase
    {
        public CSSkillEffectDeadFlyBall() { }


        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {

        }


        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleObj ownerUnit = buffInst.Owner;
            CSBattleObj sourceUnit = buffInst.Caster;
            // Queued on the owner's event queue, with the buff caster's netID as the source.
            ownerUnit.EventQueue.LuaCSEID_DEAD_FLY_BALL(sourceUnit.netID);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }

    public class CSSkillEffectSetMoveToPos : CSSkillEffectBase
    {
        public CSSkillEffectSetMoveToPos()
        { }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // Stores targetPos on the target's movement without starting a move; no buff behaviour
            // is defined.
            target.Movement.SetTargetMovePos(targetPos);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }

    public class CSSkillEffectMoveAndStop : CSSkillEffectBase
    {
        public CSSkillEffectMoveAndStop()
        { }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // Jitters the destination by an independent offset from -5 to 5 on each axis, drawn
            // from the caster's random source. C# evaluates arguments left to right, so the x
            // offset is drawn before the y offset.
            target.Movement.MoveToPos(new CSPoint2D(targetPos.x + caster.csRamdom.GetDouble(-5, 5), targetPos.y + caster.csRamdom.GetDouble(-5, 5)));
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {

        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit ownerUnit = buffInst.GetOwner() as CSBattleUnit;
            if(ownerUnit!=null)
            {
                // The unbreakable state is dropped only when the owner is no longer moving to a
                // position; the move is stopped either way. This class never sets that state
                // itself.
                if (!ownerUnit.Movement.IsPosMoving())
                {
                    ownerUnit.StateCtrl.RemoveSimpleState(CSUnitSimpleStateIndex.CS_STATE_UNBREAKABLE_INDEX);
                }
                ownerUnit.Movement.StopMoveToPos();

            }
        }
    }

    public class CSSkillEffectKillSelfSummonUnit : CSSkillEffectBase
    {
        public CSSkillEffectKillSelfSummonUnit()
        { }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // Asks the target's SummonCtrl to destroy its summoned unit with ID effect_param1. The
            // buff paths do nothing.
            int summon_unit_id = stageDesc.effect_param1;
            target.SummonCtrl.DestroyBattleUnit(summon_unit_id);           
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {

        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }

    public class CSSkillEffectBreakAllSkill : CSSkillEffectBase
    {
        public CSSkillEffectBreakAllSkill()
        {}

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // A positive param1 breaks the caster's running skills, otherwise the target's. In the
            // buff path, the owner takes the caster's place.
            if(stageDesc.effect_param1>0)
            {
                caster.SkillInstPool.BreakAll();

            }
            else
            {
                target.SkillInstPool.BreakAll();
            }
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit owner = buffInst.GetOwner() as CSBattleUnit;
            if (effectDesc.param1 > 0)
            {
                owner.SkillInstPool.BreakAll();

            }
            else
            {
                target.SkillInstPool.BreakAll();
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }

    public class CSSkillEffectSummonUnit2 : CSSkillEffectBase
    {
        public CSSkillEffectSummonUnit2()
        { }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int summon_unit_id = stageDesc.effect_param1;
            int lifetime_func = stageDesc.effect_param2;
            int lifetime_func_param = stageDesc.effect_param3;
            double lifetime_value = 0;
            // A lifetime is computed only when effect_param2 is positive. The fix function runs
            // with effect_param3 and the skill instance's own targetPos, and the map_order it
            // returns is not used. Otherwise the lifetime stays 0.
            if(lifetime_func > 0)
            {
                double map_order = 0;
                CSBUCFixFunctionService.RunFuncBySkillEffct(lifetime_func_param, skillInst.targetPos, caster, target, out lifetime_value, out map_order);

            }
            // The unit is summoned at the targetPos argument, not at skillInst.targetPos. A
            // positive effect_param4 becomes the boolean flag.
            caster.SummonCtrl.SummonBattleUnit(summon_unit_id, targetPos, 0, 0, 0, 0, 0, new CSPoint2D(0, 0), skillInst.SkillID, lifetime_func, lifetime_value, 0, stageDesc.effect_param4 > 0,0,0);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {

        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }

    public class CSSkillEffectChangeInvisibility : CSSkillEffectBase
    {
        public CSSkillEffectChangeInvisibility()
        { }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // The skill change is keyed by the skill instance index, while the buff paths use
            // buffInstID. That shared buffInstID lets RemoveByBuff remove exactly the entry its
            // ApplyByBuff added.
            target.EventQueue.LuaChangeUnitIvisibleBySkill(skillInst.SkillInstIdx, stageDesc.effect_param1);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleObj ownerUnit = buffInst.GetOwner();
            // Requires an owner but queues on the target's event queue. RemoveByBuff queues the
            // removal on the owner's queue.
            if (ownerUnit != null)
            {
                target.EventQueue.LuaChangeUnitIvisibleByBuff(buffInst.buffInstID, effectDesc.param1);
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleObj ownerUnit = buffInst.GetOwner();
            if(ownerUnit!=null)
            {
                ownerUnit.EventQueue.LuaRemoveUnitIvisibleByBuff(buffInst.buffInstID);
            }
        }
    }

    public class CSSkillEffectJumpUp : CSSkillEffectBase
    {
        public CSSkillEffectJumpUp()
        { }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // Queues the fly height from effect_param1, stores effect_param2 milliseconds as
            // seconds in the force-turn attribute (800 becomes 0.8), and then starts the jump at
            // the current position.
            target.EventQueue.LuaCSEID_CHANGE_FLY_HEIGHT(target.netID, stageDesc.effect_param1);
            target.SetVal((int)CSBATTLEUNIT_PROPERTY.CSBUP_FORCE_TURN_SECOND, (double)stageDesc.effect_param2 / 1000);
            target.Movement.JumpUpAtCurPos();

        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
    }
}
