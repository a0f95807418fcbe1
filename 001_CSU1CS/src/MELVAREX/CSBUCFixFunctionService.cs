/*
 * Computes an absolute and a multiplier adjustment from a configured fix function. The id is
 * looked up in the game database, and its type indexes a static handler table filled once in the
 * static constructor. Each handler derives fixAbs and fixMul from distance, attributes, buff
 * layers, unit flags or player data, scaled by the descriptor's params. Both public entry points
 * zero the outputs first, so an unknown id, an out-of-range type or an empty slot yields 0 and 0.
 */
using System;

using UnityEngine;

namespace CSU1CS
{		
	public class CSBUCFixFunctionService		
	{
		const int FUNC_MAX_COUNT = 20; // 后续有增加的话, 记得改这个地方
		private static FixFunctionImpl[] FixFuncs = new FixFunctionImpl[FUNC_MAX_COUNT];

		private delegate void FixFunctionImpl (CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul);

		static CSBUCFixFunctionService()
		{
			for (int i = 0; i < FUNC_MAX_COUNT; ++i) 
			{
				FixFuncs [i] = null;
			}
			// Only types 0 to 11 get handlers; types 12 to 19 stay null and produce zeros.
			FixFuncs [0] = TargetDistance;
			FixFuncs [1] = TargetDistanceSection;
			FixFuncs [2] = SelfAttr;
			FixFuncs [3] = SaveAttr;
			FixFuncs [4] = BuffLayer;
			FixFuncs [5] = TargetAttr;
			FixFuncs [6] = TargetAttr2;
			FixFuncs [7] = SelfAttrToAttr;
			FixFuncs [8] = SpellFieldTimeNectMyWave;
			// Slot 9 holds SpecialStateData and slot 10 holds TargetBuffLayer.
			FixFuncs [9] = SpecialStateData;
			FixFuncs [10] = TargetBuffLayer;
			FixFuncs [11] = TargetCasterDistance;
		}
        // 目标和目标点之间的距离，两者距离乘以修复系数
		private static void TargetDistance(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			// For example, distance 3 with param1 2 and param2 0.5 gives fixAbs 6 and fixMul 1.5.
			CSPoint2D pos = target.GetCurPos ();
			double dst = CSPoint2D.Distance (pos, targetPos);
			fixAbs = dst * fixfuncDesc.param1;
			fixMul = dst * fixfuncDesc.param2;
		}

		// 目标和施法者之间的距离，两者距离乘以修复系数
		private static void TargetCasterDistance(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			// Same scaling as TargetDistance, but measured to the caster's current position
			// instead of the target point.
			CSPoint2D pos = target.GetCurPos ();
			double dst = CSPoint2D.Distance (pos, caster.GetCurPos());
			fixAbs = dst * fixfuncDesc.param1;
			fixMul = dst * fixfuncDesc.param2;
		}
		
		// 护盾吸收结果 A = （护盾值 - 实际护盾生效量）
		private static void ShieldAbsDmg(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			// With attribute 6 at 100 and attribute 3 at 40, the delta is 60, scaled by param1 for
			// fixAbs and param2 for fixMul.
			double totalSD = target.LuaData.GetUnitAttr(6);
			double curSD = target.LuaData.GetUnitAttr (3);
			double delta = (totalSD-curSD);
			fixAbs = delta * fixfuncDesc.param1;
			fixMul = delta * fixfuncDesc.param2;
		}

		// 目标和目标点之间的距离(加上单位半径), 小于param1用param2, 小于param3用param4, 小于param5用param6
		private static void TargetDistanceSection(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			CSPoint2D pos = target.GetCurPos ();
			double dst = CSPoint2D.Distance (pos, targetPos);
			fixAbs = 0;
			fixMul = 0;

			CSCUnitSDesc uSDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.GetResID());
			if (uSDesc == null) {
				return ;
			}

			// Bands are tested in order and the first match wins. With radius 0.5, param1 1 and
			// param3 3, a distance of 2 fails 1.5 but passes 3.5 and yields param4. Beyond param5
			// plus radius, or for a unit with no table entry, both outputs stay 0; fixAbs is 0 in
			// every case.
			double r = uSDesc.radius;
			if (dst < fixfuncDesc.param1 + r) 
			{		
				fixMul = fixfuncDesc.param2;
			} 
			else if( dst < fixfuncDesc.param3 + r)
			{
				fixMul = fixfuncDesc.param4;
			}
			else if( dst < fixfuncDesc.param5 + r) 
			{
				fixMul = fixfuncDesc.param6;
			}
		}
		// 自身属性值，转换成附加值，属性值乘数值
		private static void SelfAttr(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			// fixAbs is caster attribute param1 times param2; SelfAttrToAttr computes the same
			// values.
			double val = caster.AttrContainer.GetVal(fixfuncDesc.param1);
			fixMul = 0;
			fixAbs = val * fixfuncDesc.param2;
		}

		//存储属性值, 向上取整 param2 * (ceil(保存值/param1) - 1)
		private static void SaveAttr(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			fixMul = 0;
			fixAbs = 0;
			CSPoint2D pos = target.GetCurPos ();

			// The result goes to fixMul only. A saved value of 250 with param1 100 and param2 10
			// gives ceil(2.5) − 1 = 2, so fixMul is 20; a saved value of 100 gives 0. With param1
			// 0, fixMul is param2 unscaled.
			double val = caster.AttrContainer.GetVal (58);
			int devidor = fixfuncDesc.param1;
			double mulparam2 = fixfuncDesc.param2;
			if(devidor != 0)
			{
				mulparam2 *= Math.Ceiling( val / devidor) - 1;
			}

			fixMul = mulparam2;
		}

		// buff层数
		private static void BuffLayer(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			// Layers of buff param1 on the caster scale param2 into fixMul and param3 into fixAbs;
			// 3 layers with param2 0.1 and param3 50 give 0.3 and 150.
			fixMul = fixfuncDesc.param2 * caster.BuffCtrl.GetBuffLayer(fixfuncDesc.param1);
			fixAbs = fixfuncDesc.param3 * caster.BuffCtrl.GetBuffLayer(fixfuncDesc.param1);
		}

		// 目标 buff层数
		private static void TargetBuffLayer(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			// Same as BuffLayer, but counts the layers on the target.
			fixMul = fixfuncDesc.param2 * target.BuffCtrl.GetBuffLayer(fixfuncDesc.param1);
			fixAbs = fixfuncDesc.param3 * target.BuffCtrl.GetBuffLayer (fixfuncDesc.param1);
		}
		//目标身上的某个属性值绝对值和万分比
		private static void TargetAttr(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			fixMul = 0;
			fixAbs = 0;
			// A target that passes IsUnitFitTargetFilter, checked with caster attribute 52 and
			// param5, gets zeros; only non-matching targets are scaled.
			if(CSSkillTargetProc.IsUnitFitTargetFilter(target, (int)caster.AttrContainer.GetVal(52), (int)fixfuncDesc.param5))
			{
				return;
			}

			double val = target.AttrContainer.GetVal(fixfuncDesc.param1);
			fixMul = 0;
			// param3 is per ten thousand: val 200, param2 1 and param3 5000 give 200 + 100 = 300.
			// A positive param4 of 250 caps that at 250.
			fixAbs = val * fixfuncDesc.param2 + val * fixfuncDesc.param3 / 10000;
			if(fixfuncDesc.param4 > 0)
			{
				fixAbs = Math.Min(fixfuncDesc.param4, fixAbs);
			}
		}
		//自定义属性过滤目标身上属性 param1: 判定的属性，param2: 正负数判定， param3:属性值下限，param4:满足上限，param5:满足属性2,param6:限定单位类型
		private static void TargetAttr2(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			fixMul = 0;
			fixAbs = 0;

			CSCUnitSDesc tSDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.GetResID());
			if (tSDesc == null) {
				return ;
			}
			
			//如果限定召唤物，则返回
			if( ((int)fixfuncDesc.param6 & 8) != 0 && tSDesc.unit_type == 1)
			{
				return;
			}

			if( ((int)fixfuncDesc.param6 & 131072) != 0 && target.AttrContainer.GetVal(52) == 4)
			{
				return;
			}

			double val = target.AttrContainer.GetVal(fixfuncDesc.param1);
			// param2 picks the direction: a positive value needs val ≥ param3, zero or negative
			// needs val ≤ param3. A match returns param4 and param5 as fixed values, not scaled by
			// val.
			if((fixfuncDesc.param2 > 0 && val >= fixfuncDesc.param3) ||  (fixfuncDesc.param2 <= 0 && val <= fixfuncDesc.param3))
			{
				fixMul = fixfuncDesc.param4;
				fixAbs = fixfuncDesc.param5;
			}
		}

		//自己属性转化为其他属性的加法
		private static void SelfAttrToAttr(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			double val = caster.AttrContainer.GetVal(fixfuncDesc.param1);
			fixMul = 0;
			fixAbs = val * fixfuncDesc.param2;
		}

		//法术场距离释放该技能的波次结束的时间
		private static void SpellFieldTimeNectMyWave(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
		{
			// The player index comes from caster attribute 83, and that player's misc value 2
			// passes through unchanged as fixAbs.
			int casterPlayerIdx = (int)caster.AttrContainer.GetVal(83);
			double waitTimer = caster.mgr.GetPlayerMiscVal(casterPlayerIdx, 2);
			fixMul = 0;
			fixAbs = waitTimer;
		}

        // 特殊状态数据, 包括状态时间 递进
        private static void SpecialStateData(CSCFixFunctionDesc fixfuncDesc, CSBattleObj caster, CSBattleUnit target, CSPoint2D targetPos, out double fixAbs, out double fixMul)
        {
            fixMul = 0;
            fixAbs = target.StateCtrl.GetSpecialStateData(fixfuncDesc.param1, fixfuncDesc.param2);
        }

		// 查询逻辑
		private static FixFunctionImpl GetFixFunction(int type)
		{
			// Guards the table index, so any type outside 0 to 19 maps to null.
			if (type < 0 || type >= FUNC_MAX_COUNT) 
			{
				return null;
			}

			return FixFuncs[type];
		}

		// 外部接口, 建议在技能时使用, 增加搜查效率
		public static void RunFuncBySkillEffct(int fixFuncID, CSBUCSkillInst skillInst, CSBattleObj caster, CSBattleUnit target, out double outDmgAbs, out double outFixMul)
		{
			// The skill instance's target position is the reference point for the distance
			// handlers.
			RunFuncBySkillEffct(fixFuncID, skillInst.GetTargetPos(), caster, target, out outDmgAbs, out outFixMul);
		}

		public static void RunFuncBySkillEffct(int fixFuncID,CSPoint2D targetPos, CSBattleObj caster, CSBattleUnit target, out double outDmgAbs, out double outFixMul)
		{
			outDmgAbs = 0;
			outFixMul = 0;

			CSCFixFunctionDesc fixFunDesc = CSCGameDB.GetInstance().GetFixFunctionDesc(fixFuncID);
			if (fixFunDesc == null)
			{
				return;
			}
		
			FixFunctionImpl fimp = GetFixFunction (fixFunDesc.type);
			if (fimp != null)
			{
				fimp (fixFunDesc, caster, target, targetPos, out outDmgAbs, out outFixMul);
			}
		}

		// 外部接口, 伤害增加buff时使用
		public static void RunFuncByBuffInst(int fixFuncID, CSBUCBuffInst buffInst, CSBattleUnit target, out double outDmgAbs, out double outFixMul)
		{
			outDmgAbs = 0;
			outFixMul = 0;

			CSCFixFunctionDesc fixFunDesc = CSCGameDB.GetInstance().GetFixFunctionDesc(fixFuncID);
			if (fixFunDesc == null)
			{
				return;
			}

			// The buff owner stands in as caster and its current position as the target point, so
			// distance handlers measure from the owner. A null owner leaves both outputs at 0.
			CSBattleObj caster = buffInst.GetOwner();
			
			FixFunctionImpl fimp = GetFixFunction (fixFunDesc.type);
			if (fimp != null && caster != null)
			{
				fimp (fixFunDesc, caster, target, caster.GetCurPos(), out outDmgAbs, out outFixMul);
			}
		}
	}
}
