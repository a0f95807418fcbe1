/*
 * Keeps per-skill counts of selection marks on a unit. Counts are added by skill ID, and each
 * positive count drops by one whenever more than a second of update time has built up.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CSU1CS
{
    /// <summary>
    /// Cs buc be select mark ctrl.
    /// </summary>
    public class CSBUCBeSelectMarkCtrl : CSBUCBase
    {
        private const double AUTO_REMOVE_MARK_TICK = 1.0;
        private Dictionary<int, int> mMarks = new Dictionary<int, int>();
        private double mAutoRemoveMarkTimer = 0;

        public CSBUCBeSelectMarkCtrl()
        {
        }

        internal override void Update(double deltaTime)
        {
            mAutoRemoveMarkTimer += deltaTime;
            // The timer restarts at 0, so leftover time beyond the second is dropped; counts at or
            // below zero are left unchanged.
            if (mAutoRemoveMarkTimer > AUTO_REMOVE_MARK_TICK)
            {
                mAutoRemoveMarkTimer = 0;
                // Iterating a copy of the keys lets the loop write values back into mMarks.
                var keys = new List<int>(mMarks.Keys);
                foreach (var key in keys)
                {
                    int value = mMarks[key];
                    if (value <= 0) continue;
                    mMarks[key] = value - 1;
                }
            }
        }

        public void AddBeSelectMarkCountBySkillID(int skillID, int count)
        {
            int curCount = 0;
            mMarks.TryGetValue(skillID, out curCount);
            mMarks[skillID] = curCount + count;
        }

        public int GetBeSelectedMarkCountBySkillID(int skillID)
        {
            int curCount = 0;
            mMarks.TryGetValue(skillID, out curCount);
            return curCount;
        }
    }
}
