/*
 * Sets or clears a simple state flag on a unit, and flag 15 also moves the unit to another team.
 * On apply, flag 15 saves the unit's current team value under the buff id and takes the root
 * caster's value. On removal it restores the saved value, so apply and remove must pair through
 * the same buff id.
 */
namespace MELVAREX
{
    public class CSSkillEffectSimpleState : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int flag = stageDesc.effect_param1;
            target.StateCtrl.SetSimpleState(flag);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int flag = effectDesc.param1;
            if (!((target == null) || (target.StateCtrl == null)))
            {
                target.StateCtrl.SetSimpleState(flag);
                // Attribute 0x34 is the value passed to SetUnitTeam, so copying it from the root
                // caster puts the target on the caster's side.
                if (flag == 15)
                {
                    CSBattleObj rootCaster = buffInst.GetRootCaster();
                    CSAttrContainer attrContainer = rootCaster.AttrContainer;
                    int playerIdx = rootCaster.GetPlayerIdx();
                    int val = (int) attrContainer.GetVal(0x34);
                    int p2 = (int) target.AttrContainer.GetVal(0x34);
                    // The old value is pushed under the buff id before it is overwritten, and
                    // RemoveByBuff depends on this to restore it.
                    target.PushTempPlayerIdx(buffInst.GetID(), playerIdx, p2);
                    target.AttrContainer.SetVal(0x34, val);
                    target.mgr.cellpartition.SetUnitTeam(target.GetNetID(), val);
                    target.OnUnitMindCtrl();
                    target.ReselectTarget();
                    target.EventQueue.LuaOnMindCtrl(target.GetNetID(), rootCaster.netID, 1);
                    // Running skills are broken after the team change. The team change event is
                    // then raised once for the unit itself and once with id 0.
                    target.SkillInstPool.BreakAll();
                    target.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(target.GetNetID(), target.GetNetID(), val);
                    target.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(0, target.GetNetID(), val);
                }
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            int flag = effectDesc.param1;
            // If the owner is not a CSBattleUnit, the cast gives null and removal is skipped.
            CSBattleUnit owner = buffInst.GetOwner() as CSBattleUnit;
            if (!((owner == null) || (owner.StateCtrl == null)))
            {
                owner.StateCtrl.RemoveSimpleState(flag, false);
                if (flag == 15)
                {
                    int teamIdx;
                    // The restored team comes out through teamIdx before the buff's entry is
                    // removed.
                    int playerIdx = owner.GetTempPlayerIdx(out teamIdx);
                    owner.RemoveTempPlayerIdx(buffInst.GetID());
                    owner.AttrContainer.SetVal(0x34, teamIdx);
                    owner.mgr.cellpartition.SetUnitTeam(owner.GetNetID(), teamIdx);
                    owner.OnUnitMindCtrl();
                    owner.ReselectTarget();
                    CSBattleObj rootCaster = buffInst.GetRootCaster();
                    owner.EventQueue.LuaOnMindCtrl(owner.GetNetID(), rootCaster.netID, 0);
                    owner.SkillInstPool.BreakAll();
                    owner.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(owner.GetNetID(), owner.GetNetID(), teamIdx);
                    owner.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(0, owner.GetNetID(), teamIdx);
                }
            }
        }
    }
}
