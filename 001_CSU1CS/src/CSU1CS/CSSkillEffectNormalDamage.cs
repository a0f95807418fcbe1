/*
 * Computes and applies hit damage for skills and buffs. Each apply path fills the shared parameter
 * block from its descriptor and from the player rune modifiers, then calls ApplyEffect.
 * ApplyEffect runs CalcDamage for the amount, writes the new HP, works out neutral-unit drops and
 * raises the hit, damage, absorb and death events. Last it calls CalcReflectDmg, which can send
 * damage back to the caster along the same HP, death and event path.
 */
using System;
using UnityEngine;

namespace CSU1CS
{
	public class CSSkillEffectNormalDamage : CSSkillEffectBase
	{
		/// <summary>
		/// Inputs for one hit, passed from the apply paths to ApplyEffect.
		/// </summary>
		class Param
		{ 
			public int dmgType;
		    public int dmgPPM;
		    public double dmgAbs;
			public CSArmorEffectMod[] armorEffMods;
		    public int damageRangeType;
		    public double fixMul;
			public int dmgReason;
			public int isRealDmg;
			public double runeMods;
			public int dropMinePer;
		}

		/// <summary>
		/// Scratch block owned by this effect instance and reused on every call. Each apply path
		/// overwrites all ten fields before ApplyEffect reads them, so no value carries over from
		/// the previous hit.
		/// </summary>
		Param sharedParam = new Param();

		/// <summary>
		/// Returns the largest v among mods whose bit mask t shares a bit with armorType. Null or
		/// no match gives 0. The eval == 0 test lets the first match be taken even when negative.
		/// For example, mods {t=1,v=500} and {t=3,v=800} with armorType 2 match only the second,
		/// giving 800. The result is truncated to int.
		/// </summary>
		private static int ArmorEffModEval(int armorType, CSArmorEffectMod[] armorEffMods) {
			if (armorEffMods == null) {
				return 0;
			}
			
			double eval = 0.0;
			for (int i = 0; i < armorEffMods.Length; i++) {
				if ((armorEffMods[i].t & armorType) != 0) {
					if (armorEffMods[i].v > eval || eval == 0) {
						eval = armorEffMods[i].v;
					}
				}
			}
			
			return (int)eval;
		}
		
		/// <summary>
		/// Reads attribute slot 34 for range type 1 and slot 35 for every other value.
		/// </summary>
		private static double CalcDmgResist(CSAttrContainer targetAttrCon, int dmgRangeType)
		{
			double ouputHurtResist = 0.0;
		    if (dmgRangeType == 1)
		    {
		        ouputHurtResist = targetAttrCon.GetVal(34);
		    }
		    else
		    {
		        ouputHurtResist = targetAttrCon.GetVal(35);
		    }
		    
			return ouputHurtResist;
		}

		/// <summary>
		/// Returns the final damage after the crit roll, flat reductions, rune scaling,
		/// invincibility and shield absorption, clamped at zero. It also reports whether the hit
		/// crit, how much the shield took, and the armor modifier used.
		/// </summary>
		private static double CalcDamage(CSBattleUnit caster,
		                                 CSBattleUnit target, 
		                                 int dmgType,
		                                 int skilldmgPPM,
		                                 int skillDmgAbs,
		                                 int armorType,  //防御目标护甲类型
		                                 CSArmorEffectMod[] armorEffMods,  //护甲修正
		                                 int dmgRangeType, //0:近战 1:远程
				                         int fixMul,
				                         int isRealDmg,
						                 double runeEffMods,
										 int dmgReason,
										 out bool isCri,
										 out double shieldDmg,
										 out int casterSkillTypeMod)
		{
			double beforeShieldDefAtk = 0;	//过盾前攻击力
			double beforeHurtResistDamage = 0;	//护甲减免前伤害
			double returnDamage = 0;	//最终伤害
				
			shieldDmg = 0.0;

			CSBUCLuaSharedData casterLuaData = caster.LuaData;
			CSBUCLuaSharedData targetLuaData = target.LuaData;
			
			double casterAtk = casterLuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_ATTACK);
		    // Despite its name, this holds the caster's armor penetration, which offsets the
		    // target's defence below.
		    double casterCrit = casterLuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_ARMOR_PENETRATION); //破甲
		    double targetDef = targetLuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_DEF);
		    double casterCriPrb = casterLuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_CRI); //暴击率
		    // Read from the target, not the caster. It caps the damage below only while the target
		    // also has shield value.
		    double casterReturnDamage = targetLuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_RETURN_DAMAGE);
		    double targetHurtCut = targetLuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_DEF_VALUE); //护盾值 

			casterSkillTypeMod = ArmorEffModEval(armorType, armorEffMods);
			// Percent terms are in ten-thousandths. Attack 1000, PPM 15000, abs 100, fixMul 10000
			// and mod 500 give (1500 + 100) * 1.0 * 1.05 = 1680.
			beforeShieldDefAtk = (casterAtk * skilldmgPPM * 0.0001 + skillDmgAbs) * fixMul * 0.0001 * (1 + ((double)casterSkillTypeMod) * 0.0001);
			isCri = false;
			// Damage types 4 and 8 never crit.
			if (dmgType != 4 && dmgType != 8)
			{
				double rd = caster.csRamdom.GetDouble(0, 1);
				// criProb stays below 1 / 2.5 = 0.4. Example: crit 400 gives 400 / 1800, about 0.22,
				// so rolls of 0.22 or lower crit.
				double criProb = casterCriPrb / (800 + 2.5f * casterCriPrb);
				if (rd <= criProb) {
					isCri = true;
				    beforeShieldDefAtk *= 2;
				}
			}

			beforeHurtResistDamage = beforeShieldDefAtk;

			double damageResist = CalcDmgResist(target.AttrContainer, dmgRangeType);

			double targetTakeDmgAdd = targetLuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_TAKE_DMG_ADD);

			// A nonzero isRealDmg skips all four reductions below.
			if (isRealDmg == 0) {
				if (beforeHurtResistDamage > 0) {
					// Subtracts defence minus penetration, so penetration above defence adds
					// damage. The step is skipped once damage is not positive.
					beforeHurtResistDamage -= targetDef - casterCrit;	
				}

				if (targetHurtCut > 0 && casterReturnDamage > 0) {
					beforeHurtResistDamage = beforeHurtResistDamage > casterReturnDamage ? casterReturnDamage : beforeHurtResistDamage;
				}

				if (beforeHurtResistDamage > 0) {
					// The target's take-damage bonus is added only to damage that is still
					// positive.
					beforeHurtResistDamage += targetTakeDmgAdd;
				}

				if (beforeHurtResistDamage > 0) {
					beforeHurtResistDamage -= damageResist;
				}
			}

			returnDamage = beforeHurtResistDamage;
			
			// Rune mods are in ten-thousandths: 2000 multiplies by 1.2, and -2000 by 0.8.
			returnDamage *= (1.0 + runeEffMods * 0.0001);

			if (targetLuaData.HasSimpleState((int)BUCState.ENUM_SS_INVINCIBLED))
			{
				returnDamage = 0;
			}
			
			// The shield controller returns what passes through and puts the absorbed part in
			// shieldDmg.
			if (targetHurtCut > 0) {
				returnDamage = target.ShieldCtrl.CalcDamage(returnDamage, out shieldDmg);
			}

			if (returnDamage < 0) {
				returnDamage = 0;
			}
			
			return returnDamage;
		}

		/// <summary>
		/// Sends damage back from the hit target to the caster. The amount is the target's reflex
		/// attribute, counted only while the target has shield value, plus its return-damage bonus.
		/// The caster's HP, death and events are then handled as in ApplyEffect, with the two roles
		/// swapped.
		/// </summary>
		private static void CalcReflectDmg(CSBattleUnit caster,
										  CSBattleUnit target, 
										  int instID,
										  int isbuff,
										  int skillID,
										  CSBattleObj buffOwner,
										  int dmgReason)	
		{
		    double backDmg = target.AttrContainer.GetVal(AttrType.ENUM_ATTR_REFLEX);
		    double targetHurtCut = target.AttrContainer.GetVal(AttrType.ENUM_ATTR_DEF_VALUE);
	
		    if (targetHurtCut <= 0)
		    {
		        backDmg = 0;
		    }

			
		    double backDmgAdd = target.AttrContainer.GetVal(AttrType.ENUM_ATTR_RETURN_DMG_ADD);
		    double dmg = backDmg + backDmgAdd;
			
		    if (dmg <= 0)
		    {
		        return;
		    }
			
			// A caster whose static description sets is_no_reflect_dmg takes no reflect.
			CSCUnitSDesc casterUnitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(caster.GetResID());
		    if (casterUnitSDesc.is_no_reflect_dmg > 0)
		    {
		        return;
		    }
			
		    // For a buff hit whose owner has objType 0 and is a summon, the reflect goes to that
		    // summon instead of the root caster. If the summon has disappeared or destroyed
		    // itself, nothing is reflected.
		    if (isbuff > 0 && buffOwner != null && buffOwner.objType == 0)
			{ 
			    CSBattleUnit bufOwnerUnit = buffOwner as CSBattleUnit;
			    if (bufOwnerUnit.IsSummonUnit())
			    { 
			        if (bufOwnerUnit.StateCtrl.HasSimpleState((int)BUCState.ENUM_SS_DISAPPEARED) || 
			            bufOwnerUnit.StateCtrl.HasSimpleState((int)BUCState.ENUM_SS_DESTROYED_BY_SELF))
			        {
			            return;
			        }
			        else
			        {
			            caster = bufOwnerUnit;
			        }
			    }
			}

			
			// 前哨基地无反伤目标
		    if (caster.GetResID() == 10000)
		    {
		        return;
		    }

			// A caster already dead (or at 0 HP) takes no reflect, so its death is not raised again.
			if (caster.LuaData.HasState((int)BUCState.ENUM_STATE_DEAD) || caster.AttrContainer.GetVal(AttrType.ENUM_ATTR_HP) <= 0)
			{
				return;
			}

			double shieldReflex = 0;
		    double targetReflectDefValue = caster.AttrContainer.GetVal(AttrType.ENUM_ATTR_DEF_VALUE);
		    bool hasInvincibled = caster.StateCtrl.HasSimpleState((int)BUCState.ENUM_SS_INVINCIBLED);
		    if (hasInvincibled)
		    {
		        dmg = 0;
		    }
			
		    if (targetReflectDefValue > 0)
		    {
		        dmg = caster.ShieldCtrl.CalcDamage(dmg, out shieldReflex);
		    }
			
		    if (dmg <= 0)
		    {
		        dmg = 0;
		    }
			
		    double beforeHP = caster.AttrContainer.GetVal(AttrType.ENUM_ATTR_HP);


		    target.SetAttacker(caster);
		    // Immortal units keep 1 HP. With HP 50 and reflect 80, immortal gives dmg 49 and
		    // leaves HP 1, so the next check is false and only the HP-change trigger fires.
		    // Otherwise dmg becomes 50, HP becomes 0, and the death path runs.
		    if (beforeHP <= dmg)
		    {
				if (caster.StateCtrl.HasSimpleState((int)BUCState.ENUM_SS_IMMORTAL))
				{
					dmg = beforeHP - 1;
				}
				else
				{
					dmg = beforeHP;
				}
		    }
		    caster.AttrContainer.SetVal(AttrType.ENUM_ATTR_HP, beforeHP - dmg);

		    if (beforeHP <= dmg)
		    {
		        // ApplyEffect passes skillID 0, so a death from reflect reports skill 0.
		        caster.SetReasonCauseDeath(dmgReason);
			    caster.SetMurderer(target);
                caster.EventQueue.LuaUnitDead(target.netID, skillID);
                caster.SendMsg(CSBattleUnitMsgType.MSG_DIE, null);
		        dmg = beforeHP;
		        if (dmg < 0)
		        {
		            dmg = 0;
		        }
		    }
		    else
		    {
		        caster.SkillInstPool.NoticeTriggerSkill((int)BUCTriggerTiming.ENUM_HP_CHANGE);
		    }
			
			int beDmgCri = 0;
			
		    // Death is raised before this hit event here, the reverse of ApplyEffect. The sixth
		    // argument is 1 where ApplyEffect passes 0, and crit is always reported as 0.
		    caster.EventQueue.LuaCSEID_ACTION_BE_HIT(dmg, target.netID, caster.netID, isbuff, instID, 1, beDmgCri, 0, 0);

			CalcLastAttacker(caster, target);

			caster.EventQueue.LuaRecordDamage(target.netID, caster.netID, dmg, 0);

		    // The target that reflected heals by its absorb ratio of the reflected amount.
		    OnDamageAbsorb(target, dmg);
		} 

		/// <summary>
		/// Resets the target's last-attacker resID to 0, then records the attacker's type and
		/// player index. This happens only when the target's freeze attribute equals Visible and
		/// the attacker is not a TOW unit type, or has resID 10000 or 1901. A brigade attacker
		/// stores its temporary player index instead of its normal one.
		/// </summary>
		private static void CalcLastAttacker(CSBattleUnit target, CSBattleUnit attacker)
		{

	        target.AttrContainer.SetVal(AttrType.ENUM_ATTR_LAST_ATTACKER_RESID, 0);

	        if (attacker != null && target.AttrContainer.GetVal(AttrType.ENUM_ATTR_CG_FREEZE_TOW) == (double)UnitVisible.Visible)
	        {
	            CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(attacker.resID);
	            {
	                if ((null != unitSDesc && unitSDesc.unit_type != (int)ResUnitType.ResUnitType_TOW) || 
	                    (attacker.GetResID() == 10000 || 
	                     attacker.GetResID() == 1901))
	                {
	                    target.AttrContainer.SetVal(AttrType.ENUM_ATTR_LAST_ATTACKER_TYPE, 0);
	                    if (attacker.StateCtrl.HasSimpleState((int)BUCState.ENUM_SS_BRIGADE))
	                    {
	                        int defIdx = -1;
	                        target.AttrContainer.SetVal(AttrType.ENUM_ATTR_LAST_ATTACKER_PLAYERIDX, 
	                                      attacker.GetTempPlayerIdx(out defIdx));
	                    }
	                    else
	                    {
							target.AttrContainer.SetVal(AttrType.ENUM_ATTR_LAST_ATTACKER_PLAYERIDX, 
										  (double)attacker.GetPlayerIdx());
	                    }
	                }
	            }
	        }
		}


		/// <summary>
		/// Heals the attacker by dmg times its absorb attribute in ten-thousandths, but only while
		/// it has the absorb state. Ratio 2000 and dmg 300 heal 60.
		/// </summary>
		public static void OnDamageAbsorb(CSBattleUnit attacker, double dmg)
		{
			CSBUCLuaSharedData attackerLuaData = attacker.LuaData;

			if (attackerLuaData.HasSimpleState((int)BUCState.ENUM_SS_DAMAGE_ABSORB))
			{
				double absorbRatio = attackerLuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_DAMAGE_ABSORB) / ((double)10000);
				double absorbNum = dmg * absorbRatio;
				double curHp = attackerLuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_HP);

				attackerLuaData.SetUnitAttr((int)BUCAttrType.ENUM_ATTR_HP, curHp + absorbNum);
			}
		}


		/// <summary>
		/// Works out the mine and gold a neutral unit drops for the HP band this hit crossed.
		/// Non-neutral units, or a drop_per near zero, drop nothing.
		/// </summary>
		private static void CalcNeutralUnitDrop(CSBattleUnit target, double beforeHP, double damage, 
												out int dropMine, out int dropGold)
		{
			dropMine = 0;
			dropGold = 0;

			if (target == null)
				return;

			CSCNeutralUnitDesc neutralInfo = target.GetNeutralUnitInfo();
			if (neutralInfo == null || Math.Abs(neutralInfo.drop_per) < 0.00001)
				return;

			double maxHP = target.AttrContainer.GetVal(AttrType.ENUM_ATTR_MAXHP);
			
			// MaxHP 1000, kill_per 20 and drop_per 10 give 80 HP per drop. HP 500 taking 100
			// crosses floor(6.25) - floor(5) = 1 band. The ratio is then 80 / 10 * 0.01 * 1 =
			// 0.08, so mine 500 yields 40.
			double hpPerDrop = maxHP * (100.0 - neutralInfo.kill_per) / 100
				* neutralInfo.drop_per / 100;
			double dropCount = Math.Floor(beforeHP / hpPerDrop) - Math.Floor((beforeHP - damage) / hpPerDrop);
			if (dropCount > 0)
			{
				double dropRatio = ((100.0 - neutralInfo.kill_per) / (100.0 / neutralInfo.drop_per) * 0.01)
					* dropCount;

				dropMine = (int)Math.Floor(neutralInfo.mine * dropRatio);
				dropGold = (int)Math.Floor(neutralInfo.gold * dropRatio);
			}

			// A killing hit yields no per-hit drop here.
			if (beforeHP <= damage)
			{
				dropMine = 0;
				dropGold = 0;
			}
		}

		/// <summary>
		/// Applies one hit. Damage is clamped to the target's HP, or to HP - 1 when the target is
		/// immortal, and the new HP is written. Drops, hit and damage events, last-attacker data
		/// and the attacker's absorb heal follow. Death messages are sent only after all of these,
		/// and reflect runs last, even when the hit killed the target.
		/// </summary>
		private static void ApplyEffect(Param param, CSBattleUnit caster, CSBattleUnit target, int instIdx, int isBuff, int skillID, CSBattleObj buffOwner)
		{
			CSBUCLuaSharedData targetLuaData = target.LuaData;

			// A target already dead takes no further damage or events.
			bool isDead = targetLuaData.HasState((int)BUCState.ENUM_STATE_DEAD);
			if (isDead)
			{
				return;
			}

			int resID = target.resID;

			//判断暴击
			bool isCri = false;	//传暴击给C++需要
			double shieldDmg;

			int armorType = CSCGameDB.GetInstance().GetUnitSDesc(resID).armor_type;
			
			int armorMod;

			double dmg = CalcDamage(caster, target, 
			                        param.dmgType, param.dmgPPM, (int)param.dmgAbs, armorType, param.armorEffMods,
				                   param.damageRangeType, (int)param.fixMul, param.isRealDmg, 
			                        param.runeMods, param.dmgReason,
			                        out isCri, out shieldDmg, out armorMod);
			int beDmgCri = isCri ? 1 : 0;
			
		    double beforeHP = targetLuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_HP);

			caster.SetAttacker(target);
		    if (beforeHP <= dmg)
		    {
                if (targetLuaData.HasSimpleState((int)BUCState.ENUM_SS_IMMORTAL))
                {
                    dmg = beforeHP - 1;
                }
                else
                {
                    dmg = beforeHP;
                    
                }
		    }
		    target.AttrContainer.SetUnitAttrDouble((int)BUCAttrType.ENUM_ATTR_HP, beforeHP - dmg);

			bool isKilled = false;
		    // The clamp above means an immortal target never enters the death branch, since
		    // beforeHP is always greater than beforeHP - 1.
		    if (beforeHP <= dmg)
		    {
		        target.SetReasonCauseDeath(param.dmgReason);
		        target.SetMurderer(caster);

				isKilled = true;
				dmg = beforeHP;
				if (dmg < 0) {
					dmg = 0;
				}
			} else {
				target.SkillInstPool.NoticeTriggerSkill((int)(BUCTriggerTiming.ENUM_HP_CHANGE));
			}
			           
			int dropMine = 0;
			int dropGold = 0;
			CalcNeutralUnitDrop(target, beforeHP, dmg, out dropMine, out dropGold);

			caster.EventQueue.LuaOnNeutralUnitDamage(target.GetNetID(), beforeHP, dmg);
			caster.EventQueue.LuaCSEID_ACTION_BE_HIT(dmg, caster.netID, target.netID, isBuff,
			                                      instIdx, 0, beDmgCri, dropMine, dropGold);

			CalcLastAttacker(target, caster);
			caster.EventQueue.LuaRecordDamage(caster.netID, target.netID, dmg, beDmgCri);

            OnDamageAbsorb(caster, dmg);

			if (isKilled)
			{
                target.EventQueue.LuaUnitDead(caster.netID, skillID);
                target.SendMsg(CSBattleUnitMsgType.MSG_DIE, null);
			}

		    CalcReflectDmg(caster, target, instIdx, isBuff, 0, buffOwner, param.dmgReason);
		}

		/// <summary>
		/// Fills the scratch block for a skill hit, taking damage type and range from the skill's
		/// static description and the rest from the stage parameters.
		/// </summary>
		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillInst.SkillID);
			sharedParam.dmgType = skillSDesc.damage_type;
		    sharedParam.dmgPPM = stageDesc.effect_param1;
		    sharedParam.dmgAbs = stageDesc.effect_param2;
			sharedParam.armorEffMods = stageDesc.armor_eff_mods;
			sharedParam.damageRangeType = skillSDesc.dmg_range_type;
			// 10000 means ×1.0. The fix function's second output adds ten-thousandths to it, and
			// its first adds flat damage.
			sharedParam.fixMul = 10000;

			int fixFuncID = stageDesc.effect_param3;
			if (fixFuncID > 0)
			{
				double fixMulOut1;
				double fixMul2;
				CSBUCFixFunctionService.RunFuncBySkillEffct(fixFuncID, skillInst, caster, target, out fixMulOut1, out fixMul2);
				sharedParam.fixMul += fixMul2;
		        sharedParam.dmgAbs += fixMulOut1;
			}
		    sharedParam.dmgReason = stageDesc.effect_param4; 
		    sharedParam.isRealDmg = stageDesc.effect_param5;
		    
			sharedParam.runeMods = 0.0;
		    int casterPlayerIdx = (int)caster.LuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_PLAYERIDX);
		    int targetPlayerIdx = (int)target.LuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_PLAYERIDX);
		    // The caster player's damage bonus is added and the target player's resistance
		    // subtracted. Each applies only when its player index lies in 1 through the manager's
		    // player count, so unowned units with index 0 get neither.
		    if (casterPlayerIdx > 0 && casterPlayerIdx <= caster.mgr.playerLuaData.Length)
		    {
		        sharedParam.runeMods += caster.mgr.CalcDmgEffMods(casterPlayerIdx, target.resID, caster.resID);
		    }
		    if (targetPlayerIdx > 0 && targetPlayerIdx <= caster.mgr.playerLuaData.Length)
		    {
				sharedParam.runeMods -= target.mgr.CalcBeDmgEffMods(targetPlayerIdx, caster.resID, 
				                                                (int)caster.LuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_CAMP_ID), 
				                                                target.resID);
		    }

		    sharedParam.dropMinePer = stageDesc.effect_param6;
		    ApplyEffect(sharedParam, caster, target, skillInst.SkillInstIdx, 0, skillInst.SkillID, null);
		}

		/// <summary>
		/// Fills the scratch block for a buff tick. The buff's root caster is the damage source and
		/// its owner is passed on for reflect routing, with the buff ID as instance and its trigger
		/// skill as skill.
		/// </summary>
		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			CSCBuffSDesc buffSDesc = buffInst.GetBuffSDesc();
			CSBattleUnit caster = buffInst.GetRootCaster() as CSBattleUnit;
		    CSBattleObj buffOwner = buffInst.GetOwner();
		    
		    sharedParam.dmgType = buffSDesc.damage_type;
		    sharedParam.dmgPPM = effectDesc.param1;
		    sharedParam.dmgAbs = effectDesc.param2;
			sharedParam.armorEffMods = buffSDesc.armor_eff_mods;
		    sharedParam.fixMul = 10000;
		    sharedParam.damageRangeType = buffSDesc.dmg_range_type;
		    sharedParam.runeMods = 0;

		    int casterPlayerIdx = (int)caster.LuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_PLAYERIDX);
		    int targetPlayerIdx = (int)target.LuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_PLAYERIDX);
		    sharedParam.runeMods += caster.mgr.CalcDmgEffMods(casterPlayerIdx, target.resID, caster.resID);
			sharedParam.runeMods -= target.mgr.CalcBeDmgEffMods(targetPlayerIdx, caster.resID, 
			                                                    (int)caster.LuaData.GetUnitAttr((int)BUCAttrType.ENUM_ATTR_CAMP_ID), 
			                                                    target.resID);

		    int fixFuncID = effectDesc.param3;
			if (fixFuncID > 0)
			{
				double fixMulOut1;
				double fixMul2;
				CSBUCFixFunctionService.RunFuncByBuffInst(fixFuncID, buffInst, target, out fixMulOut1, out fixMul2);
				sharedParam.fixMul += fixMul2;
		        sharedParam.dmgAbs += fixMulOut1;
			}
		    sharedParam.dmgReason = effectDesc.param4; 
		    sharedParam.isRealDmg = effectDesc.param5;
		    sharedParam.dropMinePer = effectDesc.param6;
		    
		    ApplyEffect(sharedParam, caster, target, buffInst.GetID(), 1, buffInst.GetTriggerSkillID(), buffOwner);
		}

	}
}
