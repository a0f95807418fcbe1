/*
 * Sends the target an attribute add message carrying the configured attribute type, value and
 * multiplier unchanged, from either a skill stage or a buff. There is no fix function and no
 * scaling, and the buff path sends no removal on expiry.
 */
namespace CSU1CS
{
	public class CSSkillEffectRecoverAttr : CSSkillEffectBase
	{		
		public CSSkillEffectRecoverAttr()
		{
			
		}

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, 
			CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
	        int attrType = stageDesc.effect_param1;
	        int attrValue = stageDesc.effect_param2;
	        int multipler = stageDesc.effect_param3;
			target.SendMsg(CSBattleUnitMsgType.MSG_ATTR_ADD, CSBUCMsgParamAttrAdd.Alloc(attrType, attrValue, multipler));
		}
		
		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
	        int attrType = effectDesc.param1;
	        int attrValue = effectDesc.param2;
	        int multipler = effectDesc.param3;
			target.SendMsg(CSBattleUnitMsgType.MSG_ATTR_ADD, 
			               CSBUCMsgParamAttrAdd.Alloc(attrType, attrValue, multipler));	
		}

	}
}
