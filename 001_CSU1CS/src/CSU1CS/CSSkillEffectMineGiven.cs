/*
 * Pays out a bounty when a buff fires on a target. The payout is a share of the buff owner's cost,
 * given in ten-thousandths by parameter 1, so cost 250 at 4000 gives floor(250 * 0.4) = 100. The
 * target receives it as both drop mine and drop gold, and the root caster's total-given counter
 * grows by it.
 */
using System;



namespace CSU1CS
{
	public class CSSkillEffectMineGiven : CSSkillEffectBase
	{		
		public CSSkillEffectMineGiven()
		{
			
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
	        float ratio = effectDesc.param1 / 10000.0f;
	        
			CSCUnitAttrDesc unitAttrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(buffInst.Owner.resID);
			// No attribute description for the owner's resID means no payout and no counter
			// change.
			if (unitAttrDesc == null)
			{
				return;
			}

	        CSAttrContainer casterAttrCon = buffInst.RootCaster.AttrContainer;
	        CSAttrContainer targetAttrCon = target.AttrContainer;
			
			int mineGiven = (int)Math.Floor(unitAttrDesc.cost * ratio);
			
	        targetAttrCon.SetVal(AttrType.ENUM_ATTR_DROP_MINE, mineGiven);
			targetAttrCon.SetVal(AttrType.ENUM_ATTR_DROP_GOLD, mineGiven);

			int totalGiven = (int)casterAttrCon.GetVal(AttrType.ENUM_ATTR_TOTAL_GIVEN_MINE);

            casterAttrCon.SetVal(AttrType.ENUM_ATTR_TOTAL_GIVEN_MINE, totalGiven + mineGiven);
		}
	}
}
