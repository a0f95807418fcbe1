/*
 * Hands out reusable 256-slot unit and int arrays from four static lists, one for each kind: skill
 * units, skill ints, buff units and buff ints. It also hands out pooled unit lists. Each Alloc
 * call advances its own cursor, grows its list by one array when the cursor passes the end, zeroes
 * the array and returns it. The matching Recycle call only rewinds the cursors to zero, so later
 * Alloc calls reissue and clear arrays handed out earlier. A caller must stop using an array
 * before the next recycle of its kind; CSSkillInstPool.ManualUpdate recycles the skill arrays at
 * the end of each update.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    internal class CSBattleUnitArrayPool
    {
        const int ALLOC_COUNT = 5;
        const int ALLOC_MAX_COUNT = 25;

        static List<CSBattleUnit[]> mArrsSkill;
        static List<int[]> mIntArrsSkill;
        static List<CSBattleUnit[]> mArrsBuff;
        static List<int[]> mIntArrsBuff;
        static CSBUCAllocPool<List<CSBattleUnit>> mPoolUnitList;
        static int mAllocIdxSkill;
        static int mAllocIntIdxSkill;
        static int mAllocIdxBuff;
        static int mAllocIntIdxBuff;

        static CSBattleUnitArrayPool()
        {
            mArrsSkill = new List<CSBattleUnit[]>();
            mIntArrsSkill = new List<int[]>();
            mArrsBuff = new List<CSBattleUnit[]>();
            mIntArrsBuff = new List<int[]>();
            mPoolUnitList = new CSBUCAllocPool<List<CSBattleUnit>>();
            mAllocIdxSkill = 0;
            mAllocIntIdxSkill = 0;
            mAllocIdxBuff = 0;
            mAllocIntIdxBuff = 0;

            // Five arrays of each kind are made up front; more are added one at a time on demand
            // and none are ever removed.
            for (int i = 0; i < ALLOC_COUNT; ++i)
            {
                mArrsSkill.Add(new CSBattleUnit[256]);
                mIntArrsSkill.Add(new int[256]);
                mArrsBuff.Add(new CSBattleUnit[256]);
                mIntArrsBuff.Add(new int[256]);
            }
        }

        public static CSBattleUnit[] AllocUnitArrSkill()
        {
            // The cursor is bumped before indexing, so after construction or a recycle the first
            // array handed out is the one at index 1. When the cursor equals the count, one Add
            // makes it a valid index: with 5 arrays, the fifth call after a recycle sets the
            // cursor to 5 and adds a sixth array for it.
            mAllocIdxSkill++;
            if (mAllocIdxSkill >= mArrsSkill.Count)
            {
                mArrsSkill.Add(new CSBattleUnit[256]);
            }
            CSBattleUnit[] arr = mArrsSkill[mAllocIdxSkill];
            // Cleared on every handout because the same array comes back after each recycle still
            // holding the previous user's entries.
            System.Array.Clear(arr, 0, 256);
            return arr;
        }

        public static int[] AllocIntArrSkill()
        {
            mAllocIntIdxSkill++;
            if (mAllocIntIdxSkill >= mIntArrsSkill.Count)
            {
                mIntArrsSkill.Add(new int[256]);
            }
            int[] arr = mIntArrsSkill[mAllocIntIdxSkill];
            System.Array.Clear(arr, 0, 256);
            return arr;
        }

        public static CSBattleUnit[] AllocUnitArrBuff()
        {
            mAllocIdxBuff++;
            if (mAllocIdxBuff >= mArrsBuff.Count)
            {
                mArrsBuff.Add(new CSBattleUnit[256]);
            }
            CSBattleUnit[] arr = mArrsBuff[mAllocIdxBuff];
            System.Array.Clear(arr, 0, 256);
            return arr;
        }

        public static int[] AllocIntArrBuff()
        {
            mAllocIntIdxBuff++;
            if (mAllocIntIdxBuff >= mIntArrsBuff.Count)
            {
                mIntArrsBuff.Add(new int[256]);
            }
            int[] arr = mIntArrsBuff[mAllocIntIdxBuff];
            System.Array.Clear(arr, 0, 256);
            return arr;
        }

        public static List<CSBattleUnit> AllocUnitList()
        {
            var list = mPoolUnitList.Alloc();
            // The list is emptied before return, so callers always start from an empty list.
            list.Clear();
            return list;
        }

        /// <summary>
        /// Rewinds both skill cursors together; nothing is freed, and arrays already given out stay
        /// with their holders until later allocations overwrite them.
        /// </summary>
        public static void RecycleArrSkill()
        {
            mAllocIdxSkill = 0;
            mAllocIntIdxSkill = 0;
        }

        public static void RecycleArrBuff()
        {
            mAllocIdxBuff = 0;
            mAllocIntIdxBuff = 0;
        }
    }
}
