/*
 * Keeps a unit's numeric attributes in its Lua shared data and keeps derived attributes consistent
 * with their inputs. Static tables, filled through the Dict*Set methods and emptied by
 * DictResetAll, are shared by every instance. They map an attribute to its cap attribute, its
 * floor, the group key it feeds, the group's base and multiplier inputs, and the current value
 * that follows a group. SetUnitAttrDouble writes one attribute, recomputes its group as base ×
 * (10000 + mul) / 10000, clamps the result and drags the paired current value along. OnMessage
 * applies additive changes (msg 11) and per-buff reversible changes (msg 12) through SetVal.
 */
using System;
using System.Collections.Generic;
namespace MELVAREX
{
	public class CSAttrContainer : CSBUCBase
	{
		/// <summary>
		/// Attribute IDs of the base and multiplier inputs that produce a group's derived value.
		/// </summary>
		private class CalcGroup
		{
			public int Base;
			public int Mul;
		}
		/// <summary>
		/// Attribute ID to the ID of another attribute whose current value is its cap.
		/// </summary>
		private static Dictionary<int, int> DictMax = new Dictionary<int, int>();
		/// <summary>
		/// Attribute ID to a fixed floor value.
		/// </summary>
		private static Dictionary<int, double> DictMin = new Dictionary<int, double>();
		/// <summary>
		/// Group key to the attribute that tracks it, raised when the group grows and capped at the
		/// group's value.
		/// </summary>
		private static Dictionary<int, int> DictMax2Cur = new Dictionary<int, int>();
		private static Dictionary<int, CSAttrContainer.CalcGroup> DictCalcGroup = new Dictionary<int, CSAttrContainer.CalcGroup>();
		/// <summary>
		/// Attribute ID to the group key that is recomputed when the attribute changes.
		/// </summary>
		private static Dictionary<int, int> DictAttr2Base = new Dictionary<int, int>();
		private CSBUCLuaSharedData mLuaData;
		/// <summary>
		/// Per buff index, per attribute, the amount the buff actually applied after clamping, so
		/// it can be taken back exactly.
		/// </summary>
		private Dictionary<int, Dictionary<int, double>> mTempAddAttr;
		public CSAttrContainer()
		{
		}
		public static void DictResetAll()
		{
			CSAttrContainer.DictMax.Clear();
			CSAttrContainer.DictMin.Clear();
			CSAttrContainer.DictMax2Cur.Clear();
			CSAttrContainer.DictCalcGroup.Clear();
			CSAttrContainer.DictAttr2Base.Clear();
		}
		public static void DictMaxSet(int key, int val)
		{
			CSAttrContainer.DictMax[key] = val;
		}
		public static void DictMinSet(int key, double val)
		{
			CSAttrContainer.DictMin[key] = val;
		}
		public static void DictMax2CurSet(int key, int val)
		{
			CSAttrContainer.DictMax2Cur[key] = val;
		}
		/// <summary>
		/// The first registration for a key wins; later calls with the same key are ignored, unlike
		/// the other setters, which overwrite.
		/// </summary>
		public static void DictCalcGroupSet(int key, int baseAttr, int mulAttr)
		{
			CSAttrContainer.CalcGroup calcGroup;
			if (!CSAttrContainer.DictCalcGroup.TryGetValue(key, out calcGroup))
			{
				calcGroup = new CSAttrContainer.CalcGroup();
				calcGroup.Base = baseAttr;
				calcGroup.Mul = mulAttr;
				CSAttrContainer.DictCalcGroup[key] = calcGroup;
			}
		}
		public static void DictAttr2BaseSet(int key, int val)
		{
			CSAttrContainer.DictAttr2Base[key] = val;
		}
		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
			this.mLuaData = owner.LuaData;
			this.mTempAddAttr = new Dictionary<int, Dictionary<int, double>>();
		}
		/// <summary>
		/// Seeds fixed starting values straight into the shared data, bypassing the caps and floors
		/// in SetVal.
		/// </summary>
		internal void PostInit()
		{
			this.mLuaData.SetUnitAttr(54, 9999.0);
			this.mLuaData.SetUnitAttr(62, 9999.0);
			this.mLuaData.SetUnitAttr(55, 9999.0);
			this.mLuaData.SetUnitAttr(60, 0.0);
			this.mLuaData.SetUnitAttr(59, 0.0);
			this.mLuaData.SetUnitAttr(212, 10000.0);
			this.mLuaData.SetUnitAttr(12, 100.0);
		}
		/// <summary>
		/// With no cap entry, the cap is 9999999. Otherwise the cap is read live from the mapped
		/// attribute.
		/// </summary>
		public double GetValMax(int attrID)
		{
			double result = 9999999.0;
			int key = -1;
			if (CSAttrContainer.DictMax.TryGetValue(attrID, out key))
			{
				result = this.mLuaData.GetUnitAttr(key);
			}
			return result;
		}
		/// <summary>
		/// Returns 0 for attributes with no floor entry.
		/// </summary>
		public double GetValMin(int attrID)
		{
			double result = 0.0;
			CSAttrContainer.DictMin.TryGetValue(attrID, out result);
			return result;
		}
		public double GetVal(int attrID)
		{
			return this.mLuaData.GetUnitAttr(attrID);
		}
		public void SetVal(int attrID, double val)
		{
			this.SetUnitAttrDouble(attrID, val);
		}
		public void SetUnitAttrDouble(int attrID, double val)
		{
			if (attrID == 56)
			{
				this.mLuaData.SetUnitAttr(attrID, val);
			}
			int key = -1;
			// A missing entry leaves key at 0, so the key > 0 tests below mean "feeds a group".
			CSAttrContainer.DictAttr2Base.TryGetValue(attrID, out key);
			// Holds the value before the write; it is replaced by the group's old value when the
			// group has a tracking attribute, so the offset below measures the group's change.
			double unitAttr = this.mLuaData.GetUnitAttr(attrID);
			// The written value is capped here, but the floor is applied only to key further down.
			double valMax = this.GetValMax(attrID);
			if (val > valMax)
			{
				val = valMax;
			}
			int key2 = -1;
			if (key > 0 && CSAttrContainer.DictMax2Cur.TryGetValue(key, out key2))
			{
				unitAttr = this.mLuaData.GetUnitAttr(key);
			}
			this.mLuaData.SetUnitAttr(attrID, val);
			if (key > 0)
			{
				CSAttrContainer.CalcGroup calcGroup = CSAttrContainer.DictCalcGroup[key];
				double unitAttr2 = this.mLuaData.GetUnitAttr(calcGroup.Base);
				double unitAttr3 = this.mLuaData.GetUnitAttr(calcGroup.Mul);
				// Example: base 1000 and mul 2000 give 1000 × 12000 × 0.0001 = 1200.
				this.mLuaData.SetUnitAttr(key, unitAttr2 * ((10000.0 + unitAttr3) * 0.0001));
			}
			else
			{
				// An attribute with no group is clamped against its own cap and floor.
				key = attrID;
			}
			valMax = this.GetValMax(key);
			if (this.mLuaData.GetUnitAttr(key) > valMax)
			{
				this.mLuaData.SetUnitAttr(key, valMax);
			}
			valMax = this.GetValMin(key);
			if (this.mLuaData.GetUnitAttr(key) < valMax)
			{
				this.mLuaData.SetUnitAttr(key, valMax);
			}
			// key2 is only set when a group key exists and has a tracking attribute.
			if (key2 > 0)
			{
				// Only growth is passed on. If the group goes from 1000 to 1200 with the tracker
				// at 800, the tracker becomes 1000. If the group falls to 900, the tracker stays
				// at 800 unless it now exceeds 900.
				double offset = this.mLuaData.GetUnitAttr(key) - unitAttr;
				if (offset >= 0.0)
				{
					this.mLuaData.SetUnitAttr(key2, this.mLuaData.GetUnitAttr(key2) + offset);
				}
				double unitAttr4 = this.mLuaData.GetUnitAttr(key);
				double unitAttr5 = this.mLuaData.GetUnitAttr(key2);
				if (unitAttr5 > unitAttr4)
				{
					this.mLuaData.SetUnitAttr(key2, unitAttr4);
				}
			}
		}
		/// <summary>
		/// IDs above 200 are base, 101 to 199 are multiplier and below 100 are current. IDs 100 and
		/// 200 match none, so OnMessage treats them like current attributes.
		/// </summary>
		public bool IsBaseAttr(int attrID)
		{
			return attrID > 200;
		}
		public bool IsMulAttr(int attrID)
		{
			return attrID > 100 && attrID < 200;
		}
		public bool IsCurAttr(int attrID)
		{
			return attrID < 100;
		}
		internal override void OnMessage(int msg, object param)
		{
			if (msg == 1)
			{
				return;
			}
			if (msg == 11)
			{
				CSBUCMsgParamAttrAdd cSBUCMsgParamAttrAdd = param as CSBUCMsgParamAttrAdd;
				double newVal = 0.0;
				double val = this.GetVal(cSBUCMsgParamAttrAdd.attrID);
				if (this.IsBaseAttr(cSBUCMsgParamAttrAdd.attrID))
				{
					double absVal = cSBUCMsgParamAttrAdd.absVal;
					// Base attributes cannot go below 0.
					newVal = Math.Max(val + absVal, 0.0);
				}
				else if (this.IsMulAttr(cSBUCMsgParamAttrAdd.attrID))
				{
					double absVal2 = cSBUCMsgParamAttrAdd.absVal;
					// The floor of -10000 keeps (10000 + mul) from going negative, so a derived
					// group value is never negative from its multiplier.
					newVal = Math.Max(val + absVal2, -10000.0);
				}
				else
				{
					double valMax = this.GetValMax(cSBUCMsgParamAttrAdd.attrID);
					double addon = cSBUCMsgParamAttrAdd.absVal;
					// percentVal is in ten-thousandths of the cap. With cap 2000 and percentVal
					// 500, the addon grows by 100, and the result is clamped to 0 through cap.
					addon += valMax / 10000.0 * cSBUCMsgParamAttrAdd.percentVal;
					newVal = Math.Max(val + addon, 0.0);
					if (newVal > valMax)
					{
						newVal = valMax;
					}
				}
				this.SetVal(cSBUCMsgParamAttrAdd.attrID, newVal);
				if (cSBUCMsgParamAttrAdd.attrID == 1)
				{
					// Raises a hit event with old minus new, which is positive when the value
					// dropped.
					this.owner.EventQueue.LuaCSEID_ACTION_BE_HIT(val - newVal, this.owner.netID, this.owner.netID, 0, 0, 0, 0, 0, 0, 0);
				}
				else if (cSBUCMsgParamAttrAdd.attrID == 73)
				{
					this.owner.EventQueue.LuaCSEID_ADD_EVIL_ENERGY(newVal);
				}
				return;
			}
			if (msg == 12)
			{
				CSBUCMsgParamAttrChgTmp cSBUCMsgParamAttrChgTmp = param as CSBUCMsgParamAttrChgTmp;
				int key = cSBUCMsgParamAttrChgTmp.buffIdx;
				int key2 = cSBUCMsgParamAttrChgTmp.attrID;
				// Takes back this buff's previous contribution before applying the new one, so
				// repeated messages replace rather than stack.
				if (this.mTempAddAttr.ContainsKey(key) && this.mTempAddAttr[key].ContainsKey(key2))
				{
					double val2 = this.GetVal(key2);
					this.SetVal(key2, val2 - this.mTempAddAttr[key][key2]);
					this.mTempAddAttr[key][key2] = 0.0;
				}
				if (!cSBUCMsgParamAttrChgTmp.isRemove)
				{
					double addAttr = cSBUCMsgParamAttrChgTmp.absVal * cSBUCMsgParamAttrChgTmp.layer;
					double val3 = this.GetVal(key2);
					this.SetVal(key2, val3 + addAttr);
					Dictionary<int, double> dictionary = null;
					if (!this.mTempAddAttr.TryGetValue(key, out dictionary))
					{
						dictionary = new Dictionary<int, double>();
						this.mTempAddAttr.Add(key, dictionary);
					}
					if (!dictionary.ContainsKey(key2))
					{
						dictionary.Add(key2, 0.0);
					}
					// Records what actually landed after clamping. With 90 of a cap of 100 and a
					// +20 change, 10 is recorded, and a later removal subtracts only 10.
					dictionary[key2] = this.GetVal(key2) - val3;
				}
				return;
			}
			if (msg == 31)
			{
				return;
			}
			if (msg == 30)
			{
				return;
			}
			if (msg == 2)
			{
				this.SetVal(237, 0.0);
			}
		}
	}
}
