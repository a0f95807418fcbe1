/*
 * Summons a battle unit through the summon controller of the buff owner or of the skill caster. It
 * can carry one attribute's value or ratio into the summon. The buff path spawns near the owner on
 * a free grid cell and mirrors the facing for team 2. The skill path spawns at the target point,
 * or on an empty grid found by the path finder when the caster stands exactly on that point.
 * Either path does nothing when param6 is positive and attribute 70 is nonzero.
 */
namespace MELVAREX
{
    public class CSSkillEffectSummonUnit : CSSkillEffectBase
    {
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit owner = buffInst.GetOwner() as CSBattleUnit;
            // Only a battle unit owner summons. When param6 is positive, the summon happens only
            // while the owner's attribute 70 is zero.
            if (owner != null && ((effectDesc.param6 <= 0) || (owner.LuaData.GetUnitAttr(70) == 0.0)))
            {
                int param = effectDesc.param1;
                int key = 0;
                double val = 0.0;
                double p = 0.0;
                // A positive param5 passes that attribute key and its current value, with ratio 0.
                // A negative param5 uses the negated key and also the current-to-max ratio: -3
                // with 50 of 200 gives key 3, value 50 and ratio 0.25.
                if (effectDesc.param5 > 0)
                {
                    key = effectDesc.param5;
                    val = owner.AttrContainer.GetVal(key);
                    p = 0.0;
                }
                else if (effectDesc.param5 < 0)
                {
                    key = -effectDesc.param5;
                    double curVal = owner.AttrContainer.GetVal(key);
                    double maxVal = owner.AttrContainer.GetValMax(key);
                    val = owner.AttrContainer.GetVal(key);
                    p = curVal / maxVal;
                }
                CSPoint2D centerPoint = owner.GetCurPos();
                CSPoint2D grid = CSLuaUtil.CalcGridPosByWorldPos(owner.GetCurPos(), owner.playerIdx);
                CSCGGGPathFinder gggPathFinder = owner.mgr.gggPathFinder;
                int chessBoardIdx = owner.chessBoardIdx;
                // Only the four cells at offsets -1 and 0 on each axis are tried. The break leaves
                // just the inner loop, so a free cell found in the later row replaces one from the
                // earlier row.
                for (int i = -1; i < 1; i++)
                {
                    for (int j = -1; j < 1; j++)
                    {
                        CSPoint2D neighbor = new CSPoint2D(grid.x + i, grid.y + j);
                        // A block value of 0 makes the cell the spawn point through its world
                        // position. If no tried cell qualifies, the owner's own position is kept.
                        if (gggPathFinder.GetGridBlockVal(chessBoardIdx, (int) neighbor.x, (int) neighbor.y) == 0)
                        {
                            int gridX = (int) neighbor.x;
                            int gridY = (int) neighbor.y;
                            neighbor.x = gridX;
                            neighbor.y = gridY;
                            centerPoint = CSLuaUtil.CalcWorldPosByGridPos(neighbor, owner.playerIdx);
                            break;
                        }
                    }
                }
                if (owner != null)
                {
                    CSPoint2D diretion = new CSPoint2D((double) effectDesc.param3, (double) effectDesc.param4);
                    int teamIdx = owner.GetTeamIdx();
                    // Team 2 mirrors the configured facing on the x axis, so (1,0) becomes (-1,0).
                    if (teamIdx == 2)
                    {
                        diretion.x = -diretion.x;
                    }
                    owner.SummonCtrl.SummonBattleUnit(param, centerPoint, effectDesc.param2, 0, key, val, p, diretion, buffInst.GetTriggerSkillID(), 0, 0.0, 0.0, effectDesc.param7 > 0, effectDesc.param8, teamIdx);
                }
            }
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            if ((stageDesc.effect_param6 <= 0) || (caster.LuaData.GetUnitAttr(70) == 0.0))
            {
                int summonId = stageDesc.effect_param1;
                int attrKey = 0;
                double val = 0.0;
                double p = 0.0;
                if (stageDesc.effect_param5 > 0)
                {
                    attrKey = stageDesc.effect_param5;
                    val = caster.AttrContainer.GetVal(attrKey);
                    p = 0.0;
                }
                else if (stageDesc.effect_param5 < 0)
                {
                    attrKey = -stageDesc.effect_param5;
                    double curVal = caster.AttrContainer.GetVal(attrKey);
                    double valMax = caster.AttrContainer.GetValMax(attrKey);
                    val = caster.AttrContainer.GetVal(attrKey);
                    p = curVal / valMax;
                }
                int skillAppendId = skillInst.SkillID;
                // Summon units credit the summon with their own summon skill id rather than the
                // current skill's id.
                if (caster.IsSummonUnit())
                {
                    skillAppendId = caster.GetSummonSkillID();
                }
                // An exact position match starts a search for an empty grid around the caster's
                // grid. The born grid becomes the spawn point and is then passed to
                // OnSetSummonBorn.
                if (caster.GetCurPos() == targetPos)
                {
                    CSPoint2D firstGrid;
                    CSPoint2D bornGrid;
                    int chessBoardIdx = caster.chessBoardIdx;
                    CSPoint2D casterGrid = CSLuaUtil.CalcGridPosByWorldPos(caster.GetCurPos(), caster.playerIdx);
                    CSCGGGPathFinder gggPathFinder = caster.mgr.gggPathFinder;
                    gggPathFinder.CalacEmptyGrid(chessBoardIdx, (int) casterGrid.x, (int) casterGrid.y, out firstGrid, out bornGrid);
                    // Converts using the caster's playerIdx, matching the grid lookup above.
                    targetPos = CSLuaUtil.CalcWorldPosByGridPos(bornGrid, caster.playerIdx);
                    gggPathFinder.OnSetSummonBorn(chessBoardIdx, (int) bornGrid.x, (int) bornGrid.y);
                }
                // Skill summons get a zero facing and the caster's team index.
                caster.SummonCtrl.SummonBattleUnit(summonId, targetPos, stageDesc.effect_param2, stageDesc.effect_param3, attrKey, val, p, new CSPoint2D(0.0, 0.0), skillAppendId, 0, 0.0, 0.0, stageDesc.effect_param7 > 0, stageDesc.effect_param8, caster.GetTeamIdx());
            }
        }
    }
}
