/*
 * Adds to one unit attribute as a skill or buff effect. Both apply paths read attribute type, flat
 * amount, percent and a fix function ID from their descriptor, then message the target. The skill
 * path sends a permanent add. The buff path sends a temporary change keyed to the buff's ID and
 * layer, which RemoveByBuff later cancels by the same ID.
 */
namespace CSU1CS
{
	public class CSSkillEffectAttrAdd : CSSkillEffectBase
	{		
		public CSSkillEffectAttrAdd()
		{
			
		}

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, 
			CSBattleUnit target, CSPoint2D targetPos, 
			CSCSkillStageDesc stageDesc)
		{
	        int attrType = stageDesc.effect_param1;
	        double Abs = stageDesc.effect_param2;
	        double Percent = stageDesc.effect_param3;
	        int fixFuncID = stageDesc.effect_param4;

	        // A positive ID runs the fix function; its first output adds to the flat amount and
	        // its second to the percent.
	        if (fixFuncID > 0)
	        {
	            double out1;
	            double out2;
	            CSBUCFixFunctionService.RunFuncBySkillEffct(fixFuncID, skillInst, caster, target, out out1, out out2);
	            Abs += out1;
	            Percent += out2;
	        }
	        double value = Abs;
			// Any nonzero percent replaces the flat amount entirely. Percent is in ten-thousandths
			// of the target's current attribute: attribute 2000 with percent 1500 gives 2000 *
			// 0.0001 * 1500 = 300.
			if (Percent != (double)0)
			{
				value = target.LuaData.GetUnitAttr(attrType) * 0.0001 * Percent;
			}
			
	        target.SendMsg(CSBattleUnitMsgType.MSG_ATTR_ADD, CSBUCMsgParamAttrAdd.Alloc(attrType, value, 0));
		}
		
		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
	        int attrType = effectDesc.param1;
	        double Abs = effectDesc.param2;
	        double Percent = effectDesc.param3;
	        int fixFuncID = effectDesc.param4;

	        if (fixFuncID > 0)
	        {
	            double out1;
	            double out2;
	            CSBUCFixFunctionService.RunFuncByBuffInst(fixFuncID, buffInst, target, out out1, out out2);
	            Abs += out1;
	            Percent += out2;
	        }
	        double value = Abs;
			if (Percent != (double)0)
			{
				value = target.LuaData.GetUnitAttr(attrType) * 0.0001 * Percent;
			}
			
	        target.SendMsg(CSBattleUnitMsgType.MSG_ATTR_CHANGE_TMP, 
	                       CSBUCMsgParamAttrChgTmp.Alloc(attrType, value, buffInst.GetID(), buffInst.GetLayer(), 
	                                                     false, 0));
	
		}

		/// <summary>
		/// Sends a zero-valued change with the removal flag set for this buff ID, and nothing when
		/// the buff has no owner.
		/// </summary>
		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
	        int attrType = effectDesc.param1;
	        
	        CSBattleObj owner = buffInst.GetOwner();
	        if (owner != null)
	        {
	            owner.SendMsg(CSBattleUnitMsgType.MSG_ATTR_CHANGE_TMP,
	                          CSBUCMsgParamAttrChgTmp.Alloc(attrType, 0, buffInst.GetID(), 0, true, 0));
	        }
		}
	}
}
