/*
 * Buff-only effect that sends the target a shield change keyed to the buff's ID, with attribute
 * type, amount and number type from parameters 1 to 3. The skill path does nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectShieldAdd : CSSkillEffectBase
    {		
		public CSSkillEffectShieldAdd()
		{
			
		}
		
		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, 
			CSBattleUnit target, CSPoint2D targetPos, 
			CSCSkillStageDesc stageDesc)
		{

		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
	        int attrType = effectDesc.param1;
	        int Abs = effectDesc.param2;
	        int numType = effectDesc.param3;
	        int bigerThanAttrType = effectDesc.param4;

	        // The message is sent only when the target's RES_ID attribute exceeds parameter 4.
	        if (target.LuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_RES_ID) > bigerThanAttrType)
	        {
	            target.SendMsg(CSBattleUnitMsgType.MSG_DEF_CHANGE, 
	                           CSBUCMsgParamShieldAdd.Alloc(buffInst.GetID(), attrType, Abs, numType));
	        }
		}
    }
}
