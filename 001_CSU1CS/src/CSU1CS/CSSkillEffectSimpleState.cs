/*
 * Sets a simple state on a unit and, for MINDCTRL applied by a buff, moves the unit to the root
 * caster's PID team. Applying pushes a temporary player entry keyed by the buff id, rewrites PID
 * and the cell partition team, re-targets, breaks all skills and raises Lua events. Removal drops
 * that entry and repeats the same steps with the team index read back afterwards.
 */
namespace CSU1CS{
	using UnityEngine;

	public class CSSkillEffectSimpleState : CSSkillEffectBase{
		public CSSkillEffectSimpleState(){}

		/// <summary>
		/// The skill path only sets the state; the side switch happens only through buffs.
		/// </summary>
		public override void ApplyBySkill( CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc  ){
			int simpleState = stageDesc.effect_param1;
			target.StateCtrl.SetSimpleState( simpleState );
		}
		public override void ApplyByBuff( CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc ){

			int simpleState = effectDesc.param1;
			if( target == null || target.StateCtrl == null ){
				return;	
			}
			target.StateCtrl.SetSimpleState( simpleState );

			if (simpleState == (int)CSSimpleState.MINDCTRL) {
				CSBattleObj rootCaster = buffInst.GetRootCaster();
				CSAttrContainer rootAttr = rootCaster.AttrContainer;
				int selfplayer = rootCaster.GetPlayerIdx();
				int teamIdx = (int)rootAttr.GetVal(DBModifyUnitAttr.PID);
				int old_teamIdx = (int)target.AttrContainer.GetVal(DBModifyUnitAttr.PID);
				// The unit's old PID is pushed with the buff id before PID is overwritten, and
				// RemoveByBuff later removes the entry by that same id.
				target.PushTempPlayerIdx(buffInst.GetID(), selfplayer, old_teamIdx);
				target.AttrContainer.SetVal(DBModifyUnitAttr.PID, teamIdx);
				target.mgr.cellpartition.SetUnitTeam(target.GetNetID(), teamIdx);
				target.OnUnitMindCtrl();
				target.ReselectTarget();
				target.EventQueue.LuaOnMindCtrl(target.GetNetID(), rootCaster.netID, 1);
				target.SkillInstPool.BreakAll();

				// The team change event is raised twice: once with the unit's own id as the first
				// argument and once with 0.
				target.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(target.GetNetID(), target.GetNetID(), teamIdx);
				target.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(0,  target.GetNetID(), teamIdx);
			}
		}
		public override void RemoveByBuff( CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc ){
			int simpleState = effectDesc.param1;
			// The owner is cast to CSBattleUnit. An owner that is not a unit, or one with no state
			// controller, makes removal do nothing.
			CSBattleUnit target = buffInst.GetOwner() as CSBattleUnit;
			if( target == null || target.StateCtrl == null ){
				return;	
			}
			target.StateCtrl.RemoveSimpleState( simpleState, false );
			if (simpleState == (int)CSSimpleState.MINDCTRL) {
				target.RemoveTempPlayerIdx(buffInst.GetID());
				int teamIdx;
				// The team index comes from whatever GetTempPlayerIdx returns after this buff's
				// own entry has been removed.
				target.GetTempPlayerIdx(out teamIdx);
				target.AttrContainer.SetVal(DBModifyUnitAttr.PID, teamIdx);
				target.mgr.cellpartition.SetUnitTeam(target.GetNetID(), teamIdx);
				target.OnUnitMindCtrl();
				target.ReselectTarget();
				CSBattleObj rootcaster = buffInst.GetRootCaster();
				target.EventQueue.LuaOnMindCtrl(target.GetNetID(), rootcaster.netID, 0);
				target.SkillInstPool.BreakAll();
				target.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(target.GetNetID(), target.GetNetID(), teamIdx);
				target.EventQueue.LuaCSEID_TEAM_IDX_CHANGE(0,  target.GetNetID(), teamIdx);
			}
		}
	}
}
