/*
 * A fixed ring of 32 prebuilt objects; Alloc cycles through it without allocating.
 */
using UnityEngine;
namespace CSU1CS
{
    class CSBUCAllocPool<TValue> where TValue : new()
    {
        public CSBUCAllocPool()
        {
            for (int i = 0; i < MaxAlloc; i++)
            {
                m_arr[i] = new TValue();
            }
        }
        public TValue Alloc()
        {
            // Advances before reading: the first call gets slot 1, and slot 0 comes 32nd.
            mAllocIdx = (mAllocIdx + 1) % MaxAlloc;
            return m_arr[mAllocIdx];
        }

        int mAllocIdx = 0;
        const int MaxAlloc = 32;
        TValue[] m_arr = new TValue[MaxAlloc];
    }
}
