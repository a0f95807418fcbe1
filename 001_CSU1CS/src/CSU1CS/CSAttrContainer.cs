/*
 * Stores and adjusts a unit's attributes in its shared Lua data. Static tables are filled through
 * the Dict*Set methods and shared by every instance. They say which attribute holds another's cap,
 * its floor, which base and multiplier attributes make up a derived total, and which current value
 * follows that total. SetUnitAttrDouble applies these rules on each write. OnMessage turns
 * attribute-add and temporary buff messages into writes and remembers per-buff deltas so they can
 * be undone.
 */
using System;
using System.Collections.Generic;
namespace CSU1CS
{
	/// <summary>
	/// Cs attribute container.
	/// 包含单位的属性
	/// </summary>
	public class CSAttrContainer : CSBUCBase
	{
        private class CalcGroup
        {
            public int Base;
            public int Mul;
        }
        /// <summary>
        /// Maps an attribute to the attribute whose value is its upper limit; without an entry
        /// GetValMax returns 9999999.
        /// </summary>
        private static Dictionary<int, int> DictMax = new Dictionary<int, int>();
        private static Dictionary<int, double> DictMin = new Dictionary<int, double>();
        private static Dictionary<int, int> DictMax2Cur = new Dictionary<int, int>();
        private static Dictionary<int, CalcGroup> DictCalcGroup = new Dictionary<int, CalcGroup>();
        /// <summary>
        /// Maps an attribute to the derived attribute it feeds; each such target must also have a
        /// DictCalcGroup entry, or SetUnitAttrDouble throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<int, int> DictAttr2Base = new Dictionary<int, int>();

        private CSBUCLuaSharedData mLuaData;
        /// <summary>
        /// Buff index to attribute ID to the delta that buff actually applied, so removal can
        /// subtract exactly that amount.
        /// </summary>
        Dictionary<int, Dictionary<int, double>> mTempAddAttr;

        public CSAttrContainer()
		{
		}

        public static void DictResetAll()
        {
            DictMax.Clear();
            DictMin.Clear();
            DictMax2Cur.Clear();
            DictCalcGroup.Clear();
            DictAttr2Base.Clear();
        }
        public static void DictMaxSet(int key, int val)
        {
            DictMax[key] = val;
        }
        public static void DictMinSet(int key, double val)
        {
            DictMin[key] = val;
        }
        public static void DictMax2CurSet(int key, int val)
        {
            DictMax2Cur[key] = val;
        }
        /// <summary>
        /// Only the first registration for a key is kept; a later call with different IDs is
        /// ignored until DictResetAll clears the tables.
        /// </summary>
        public static void DictCalcGroupSet(int key, int baseAttr, int mulAttr)
        {
            CalcGroup val = null;
            if (!DictCalcGroup.TryGetValue(key, out val))
            {
                val = new CalcGroup();
                val.Base = baseAttr;
                val.Mul = mulAttr;
                DictCalcGroup[key] = val;
            }
        }
        public static void DictAttr2BaseSet(int key, int val)
        {
            DictAttr2Base[key] = val;
        }

        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
            mLuaData = owner.LuaData;
            mTempAddAttr = new Dictionary<int, Dictionary<int, double>>();
        }

        /// <summary>
        /// Needs Init first, since mLuaData is only set there; seeds seven attributes with fixed
        /// starting values.
        /// </summary>
        internal void PostInit()
        {
            mLuaData.SetUnitAttr(54, 9999);
            mLuaData.SetUnitAttr(62, 9999);
            mLuaData.SetUnitAttr(55, 9999);
            mLuaData.SetUnitAttr(60, 0);
            mLuaData.SetUnitAttr(59, 0);
            mLuaData.SetUnitAttr(212, 10000);
            mLuaData.SetUnitAttr(12, 10000);
        }

        /// <summary>
        /// 获得属性上限值
        /// </summary>
        /// <returns>The max.</returns>
        /// <param name="attrId">Attr identifier.</param>
        public double GetValMax(int attrID)
		{
			double returnVal = 9999999.0;
            int attrKey = -1;
            if (DictMax.TryGetValue(attrID, out attrKey))
			{
				returnVal = mLuaData.GetUnitAttr(attrKey);
			}
			return returnVal;
		}


		/// <summary>
		/// 获得属性最小值
		/// </summary>
		/// <returns>The max.</returns>
		/// <param name="attrId">Attr identifier.</param>
		public double GetValMin(int attrID)
		{
			double returnVal = 0;
			DictMin.TryGetValue(attrID, out returnVal);
			return returnVal;
		}

		/// <summary>
		/// 获得属性的当前值.
		/// </summary>
		/// <returns>The value.</returns>
		/// <param name="attrId">Attr identifier.</param>
		public double GetVal(int attrID)
		{
			return mLuaData.GetUnitAttr(attrID);
        }
        
        /// <summary>
        /// 修改对应属性
        /// 如果是CUR请直接使用这个方法
        /// 如有DEC需要减去对应DEC属性的值
        /// 如属性是百分比，则需要用这个方法，不过绝对值的变化需要乘以上限值
        /// </summary>
        public void SetVal(int attrID, double val)
		{
            SetUnitAttrDouble(attrID, val);
        }

        /// <summary>
        /// Caps val at its own max and writes it. If the attribute feeds a derived one, it then
        /// recomputes that total as base × (10000 + mul) / 10000, so base 1000 and mul 2000 give
        /// 1200. Finally it clamps the total, or the attribute itself when there is none, to its
        /// min and max.
        /// </summary>
        public void SetUnitAttrDouble(int attrID, double val)
        {
            if (attrID == 56)
            {
                mLuaData.SetUnitAttr(attrID, val);
            }
            int attrMax = -1;
            DictAttr2Base.TryGetValue(attrID, out attrMax);
            double old = mLuaData.GetUnitAttr(attrID);
            double max = GetValMax(attrID);
            if (val > max)
            {
                val = max;
            }
            int cur = -1;
            // If the derived attribute has a paired current value, old holds the derived total
            // before this write so the change can be passed on.
            if (attrMax > 0 && DictMax2Cur.TryGetValue(attrMax, out cur))
            {
                old = mLuaData.GetUnitAttr(attrMax);
            }
            mLuaData.SetUnitAttr(attrID, val);
            if (attrMax > 0)
            {
                CalcGroup group = DictCalcGroup[attrMax];
                double baseVal = mLuaData.GetUnitAttr(group.Base);
                double mulVal = mLuaData.GetUnitAttr(group.Mul);
                mLuaData.SetUnitAttr(attrMax, baseVal * ((10000 + mulVal) * 0.0001));
            }
            else
            {
                attrMax = attrID;
            }

            max = GetValMax(attrMax);
            if (mLuaData.GetUnitAttr(attrMax) > max)
            {
                mLuaData.SetUnitAttr(attrMax, max);
            }
            max = GetValMin(attrMax);
            if (mLuaData.GetUnitAttr(attrMax) < max)
            {
                mLuaData.SetUnitAttr(attrMax, max);
            }
            // A rise in the total raises the current value by the same amount, so max 1000→1200
            // lifts 800 to 1000. A fall leaves it alone unless it now exceeds the total, so max
            // 900 caps 1000 at 900.
            if (cur > 0)
            {
                double offset = mLuaData.GetUnitAttr(attrMax) - old;
                if (offset >= 0)
                {
                    mLuaData.SetUnitAttr(cur, mLuaData.GetUnitAttr(cur) + offset);
                }
                double attrMaxVal = mLuaData.GetUnitAttr(attrMax);
                double attrCurVal = mLuaData.GetUnitAttr(cur);
                if (attrCurVal > attrMaxVal)
                {
                    mLuaData.SetUnitAttr(cur, attrMaxVal);
                }
            }
        }

        /// <summary>
        /// IDs 100 and 200 match none of these three checks, so OnMessage handles them like
        /// current-value attributes.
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

		/// <summary>
		/// Ons the message.
		/// </summary>
		/// <param name="msg">Message.</param>
		/// <param name="param">Parameter.</param>
		internal override void OnMessage (int msg, object param)
		{
            if (msg == 1)
            {
            }
            else if (msg == 11)
            {
                CSBUCMsgParamAttrAdd innerParam = param as CSBUCMsgParamAttrAdd;

                double val = 0;

                //当前值
                double cur = GetVal(innerParam.attrID);

                // Base attributes floor at 0; multipliers floor at -10000 so the factor (10000 +
                // mul) in SetUnitAttrDouble never drops below zero.
                if (IsBaseAttr(innerParam.attrID))
                {
                    double addon = innerParam.absVal;
                    val = Math.Max((cur + addon), 0);
                }
                else if (IsMulAttr(innerParam.attrID))
                {
                    double addon = innerParam.absVal;
                    val = Math.Max((cur + addon), -10000);
                }
                else
                {
                    double max = GetValMax(innerParam.attrID);
                    double addon = innerParam.absVal;
                    // Percent values are in ten-thousandths of the max: with max 5000 and
                    // percentVal 2000 the addon gains 1000.
                    addon += (max / 10000) * innerParam.percentVal;
                    val = Math.Max((cur + addon), 0);

                    //数值上限处理
                    if (val > max)
                    {
                        val = max;
                    }
                }

                //设置新值
                SetVal(innerParam.attrID, val);

                if (innerParam.attrID == 1)
				{
					// Reports the amount lost (positive on a decrease), with the owner as both
					// source and target.
					owner.EventQueue.LuaCSEID_ACTION_BE_HIT (cur - val, owner.netID, owner.netID, 0, 0, 0, 0, 0, 0);
				}
				else if (innerParam.attrID == 73) 
				{
					owner.EventQueue.LuaCSEID_ADD_EVIL_ENERGY(val);
				}
			}
			else if (msg == 12)
			{
                CSBUCMsgParamAttrChgTmp innerParam = param as CSBUCMsgParamAttrChgTmp;

                int buffIdx = innerParam.buffIdx;
                int attrId = innerParam.attrID;

                // First undo what this buff previously applied to this attribute, so re-applying
                // with a new layer count replaces rather than stacks.
                if (mTempAddAttr.ContainsKey(buffIdx) && mTempAddAttr[buffIdx].ContainsKey(attrId))
                {
                    double cur = GetVal(attrId);
                    SetVal(attrId, cur - mTempAddAttr[buffIdx][attrId]);
                    mTempAddAttr[buffIdx][attrId] = 0;
                }

                if (!innerParam.isRemove)
                {
                    //新增属性
                    double addAttr = innerParam.absVal * innerParam.layer;
                    double cur = GetVal(attrId);
                    SetVal(attrId, cur + addAttr);

                    Dictionary<int, double> tempAddAttr = null;
                    if (!mTempAddAttr.TryGetValue(buffIdx, out tempAddAttr))
                    {
                        tempAddAttr = new Dictionary<int, double>();
                        mTempAddAttr.Add(buffIdx, tempAddAttr);
                    }
                    if (!tempAddAttr.ContainsKey(attrId))
                    {
                        tempAddAttr.Add(attrId, 0);
                    }
                    // Records the change actually made after clamping: with cur 90, max 100 and
                    // addAttr 20 only 10 is stored, so later removal subtracts 10.
                    tempAddAttr[attrId] = GetVal(attrId) - cur;
                }
			}
			else if (msg == 31 || msg == 30)            
			{
			}
            else if (msg == 2)
            {
                SetVal(237, 0);
            }
        }
	}
}
