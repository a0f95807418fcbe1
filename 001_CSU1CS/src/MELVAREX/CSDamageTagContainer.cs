/*
 * Applies the attribute container's pattern to damage tag values in the Lua shared data. Static
 * group tables, filled by the setters and shared by every instance, map a tag to a group key and
 * the group to its multiplier tag. Message 54 changes a tag by its ID range and writes it through
 * SetUnitDamageTagDouble. That method caps at 9999999, sets a mapped group key from its multiplier
 * alone, and floors the key at 0.
 */
using System;
using System.Collections.Generic;
namespace CSU1CS
{
	public class CSDamageTagContainer : CSBUCBase
	{
		private class CalcGroup
		{
			public int Base;
			public int Mul;
		}
		private static Dictionary<int, CSDamageTagContainer.CalcGroup> DictCalcGroup = new Dictionary<int, CSDamageTagContainer.CalcGroup>();
		private static Dictionary<int, int> DictAttr2Base = new Dictionary<int, int>();
		private CSBUCLuaSharedData mLuaData;
		public CSDamageTagContainer()
		{
		}
		public static void DictResetAll()
		{
			CSDamageTagContainer.DictCalcGroup.Clear();
			CSDamageTagContainer.DictAttr2Base.Clear();
		}
		/// <summary>
		/// The first registration for a key wins; repeats with the same key are ignored.
		/// </summary>
		public static void DictCalcGroupSet(int key, int baseAttr, int mulAttr)
		{
			CSDamageTagContainer.CalcGroup calcGroup;
			if (!CSDamageTagContainer.DictCalcGroup.TryGetValue(key, out calcGroup))
			{
				calcGroup = new CSDamageTagContainer.CalcGroup();
				calcGroup.Base = baseAttr;
				calcGroup.Mul = mulAttr;
				CSDamageTagContainer.DictCalcGroup[key] = calcGroup;
			}
		}
		public static void DictAttr2BaseSet(int key, int val)
		{
			CSDamageTagContainer.DictAttr2Base[key] = val;
		}
		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);
			this.mLuaData = owner.LuaData;
		}
		/// <summary>
		/// Fixed cap for every tag; there is no per-tag table.
		/// </summary>
		public double GetValMax(int attrID)
		{
			return 9999999.0;
		}
		public double GetValMin(int attrID)
		{
			return 0.0;
		}
		public double GetVal(int attrID)
		{
			return this.mLuaData.GetUnitDamageTag(attrID);
		}
		public void SetVal(int attrID, double val)
		{
			this.SetUnitDamageTagDouble(attrID, val);
		}
		public void SetUnitDamageTagDouble(int attrID, double val)
		{
			int key = -1;
			// A missing entry leaves key at 0, which the key > 0 test below reads as no group.
			CSDamageTagContainer.DictAttr2Base.TryGetValue(attrID, out key);
			this.mLuaData.GetUnitDamageTag(attrID);
			double valMax = this.GetValMax(attrID);
			if (val > valMax)
			{
				val = valMax;
			}
			this.mLuaData.SetUnitDamageTag(attrID, val);
			if (key > 0)
			{
				CSDamageTagContainer.CalcGroup calcGroup = CSDamageTagContainer.DictCalcGroup[key];
				double unitDamageTag = this.mLuaData.GetUnitDamageTag(calcGroup.Mul);
				// Only the group's Mul tag is read. A mul of 2500 gives 1.25, and -10000 gives 0.
				this.mLuaData.SetUnitDamageTag(key, (10000.0 + unitDamageTag) * 0.0001);
			}
			else
			{
				key = attrID;
			}
			valMax = this.mLuaData.GetUnitDamageTag(key);
			if (this.mLuaData.GetUnitAttr(key) > valMax)
			{
				this.mLuaData.SetUnitDamageTag(key, valMax);
			}
			// Any tag or group value below 0 is raised to 0.
			valMax = this.GetValMin(key);
			if (this.mLuaData.GetUnitDamageTag(key) < valMax)
			{
				this.mLuaData.SetUnitDamageTag(key, valMax);
			}
		}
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
			if (msg != 54)
			{
				return;
			}
			CSBUCMsgParamDamageTagAdd cSBUCMsgParamDamageTagAdd = param as CSBUCMsgParamDamageTagAdd;
			double newVal = 0.0;
			double val = this.GetVal(cSBUCMsgParamDamageTagAdd.attrID);
			if (this.IsBaseAttr(cSBUCMsgParamDamageTagAdd.attrID))
			{
				double absVal = cSBUCMsgParamDamageTagAdd.absVal;
				newVal = Math.Max(val + absVal, 0.0);
			}
			else if (this.IsMulAttr(cSBUCMsgParamDamageTagAdd.attrID))
			{
				double absVal2 = cSBUCMsgParamDamageTagAdd.absVal;
				// The -10000 floor keeps a group's (10000 + mul) factor from going negative.
				newVal = Math.Max(val + absVal2, -10000.0);
			}
			else
			{
				double valMax = this.GetValMax(cSBUCMsgParamDamageTagAdd.attrID);
				double addVal = cSBUCMsgParamDamageTagAdd.absVal;
				// With the fixed cap, each unit of percentVal adds 999.9999, so percentVal 100
				// adds 99999.99 before the cap of 9999999 is applied.
				addVal += valMax / 10000.0 * cSBUCMsgParamDamageTagAdd.percentVal;
				newVal = Math.Max(val + addVal, 0.0);
				if (newVal > valMax)
				{
					newVal = valMax;
				}
			}
			this.SetVal(cSBUCMsgParamDamageTagAdd.attrID, newVal);
		}
	}
}
