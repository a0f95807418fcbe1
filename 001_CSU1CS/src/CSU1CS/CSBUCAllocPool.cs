/*
 * Hands out reusable message-parameter objects from fixed rings of 32 prebuilt instances, so
 * sending a message does not allocate. Each parameter class owns one static CSBUCAllocPool of its
 * own type. Its static Alloc takes the next ring slot and overwrites every field from the
 * arguments. Because slots are recycled, an object returned by Alloc keeps its values only until
 * that class's Alloc has been called 32 more times, so a holder must read it before then.
 */
namespace CSU1CS
{
    /// <summary>
    /// The new() constraint lets the constructor fill every slot up front, so Alloc never hands out
    /// null.
    /// </summary>
    class CSBUCAllocPool<TValue> where TValue : new()
    {
        const int MaxAlloc = 32;

        int mAllocIdx;
        TValue[] mArr = new TValue[MaxAlloc];

        public CSBUCAllocPool()
        {
            for (int i = 0; i < MaxAlloc; ++i)
            {
                mArr[i] = new TValue();
            }
        }

        public TValue Alloc()
        {
            // The index advances before the read, so the first call returns slot 1, and slot 0
            // comes back on the 32nd call when the modulo wraps 31 to 0; the cycle then repeats.
            mAllocIdx = (mAllocIdx + 1) % MaxAlloc;
            var result = mArr[mAllocIdx];
            return result;
        }
    }

    class CSBUCMsgParamSkillBreak
    {
        public int skillID;

        /// <summary>
        /// Static, so every sender of this message type shares one 32-slot ring.
        /// </summary>
        private static CSBUCAllocPool<CSBUCMsgParamSkillBreak> sPool = new CSBUCAllocPool<CSBUCMsgParamSkillBreak>();
        public static CSBUCMsgParamSkillBreak Alloc(int skillID)
        {
            var result = sPool.Alloc();
            result.skillID = skillID;
            return result;
        }
    }

    class CSBUCMsgParamAttrAdd
    {
        public int attrID;
        public double absVal;
        public double percentVal;

        private static CSBUCAllocPool<CSBUCMsgParamAttrAdd> sPool = new CSBUCAllocPool<CSBUCMsgParamAttrAdd>();
        /// <summary>
        /// Every field is written because the recycled instance still holds the values from its
        /// previous use; an omitted percentVal becomes 0 instead of a stale value.
        /// </summary>
        public static CSBUCMsgParamAttrAdd Alloc(int attrID, double absVal, double percentVal = 0d)
        {
            var result = sPool.Alloc();
            result.attrID = attrID;
            result.absVal = absVal;
            result.percentVal = percentVal;
            return result;
        }
    }

    class CSBUCMsgParamAttrChgTmp
    {
        public int attrID;
        public double absVal;
        public int buffIdx;
        public int layer;
        public bool isRemove;
        public double perVal;

        private static CSBUCAllocPool<CSBUCMsgParamAttrChgTmp> sPool = new CSBUCAllocPool<CSBUCMsgParamAttrChgTmp>();
        public static CSBUCMsgParamAttrChgTmp Alloc(int attrID, double absVal, int buffIdx, int layer, bool isRemove, double perVal = 0d)
        {
            var result = sPool.Alloc();
            result.attrID = attrID;
            result.absVal = absVal;
            result.buffIdx = buffIdx;
            result.layer = layer;
            result.isRemove = isRemove;
            result.perVal = perVal;
            return result;
        }
    }

    class CSBUCMsgParamShieldAdd
    {
        public int buffIdx;
        public double val;
        public double phyDef;
        public double magicDef;

        private static CSBUCAllocPool<CSBUCMsgParamShieldAdd> sPool = new CSBUCAllocPool<CSBUCMsgParamShieldAdd>();
        public static CSBUCMsgParamShieldAdd Alloc(int buffIdx, double val, double phyDef, double magicDef)
        {
            var result = sPool.Alloc();
            result.buffIdx = buffIdx;
            result.val = val;
            result.phyDef = phyDef;
            result.magicDef = magicDef;
            return result;
        }
    }

    class CSBUCMsgParamSkillMove
    {
        public double duration;
        public CSPoint2D targetPos;
        public bool useTargetPos;
        /// <summary>
        /// These initializers only apply when the pool first builds the instance; Alloc overwrites
        /// both fields on every reuse.
        /// </summary>
        public double prepareTime = 0;
        public double fullTime = 0;

        private static CSBUCAllocPool<CSBUCMsgParamSkillMove> sPool = new CSBUCAllocPool<CSBUCMsgParamSkillMove>();
        public static CSBUCMsgParamSkillMove Alloc(double duration, CSPoint2D targetPos, bool useTargetPos, double prepareTime, double fullTime)
        {
            var result = sPool.Alloc();
            result.duration = duration;
            result.targetPos = targetPos;
            result.useTargetPos = useTargetPos;
            result.prepareTime = prepareTime;
            result.fullTime = fullTime;
            return result;
        }
    }

    class CSBUCMsgParamTargetChg
    {
        public bool notRealtarget;

        private static CSBUCAllocPool<CSBUCMsgParamTargetChg> sPool = new CSBUCAllocPool<CSBUCMsgParamTargetChg>();
        public static CSBUCMsgParamTargetChg Alloc(bool notRealtarget)
        {
            var result = sPool.Alloc();
            result.notRealtarget = notRealtarget;
            return result;
        }
    }

    class CSBUCMsgParamSimpStateOP
    {
        public int stateID;
        public bool haveState;

        private static CSBUCAllocPool<CSBUCMsgParamSimpStateOP> sPool = new CSBUCAllocPool<CSBUCMsgParamSimpStateOP>();
        public static CSBUCMsgParamSimpStateOP Alloc(int stateID, bool haveState)
        {
            var result = sPool.Alloc();
            result.stateID = stateID;
            result.haveState = haveState;
            return result;
        }
    }
}
