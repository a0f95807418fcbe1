/*
 * Wraps a Dictionary with a snapshot-based iterator so entries can be removed mid-walk. BeginItr
 * copies the keys, and NextItr returns the values for snapshot keys that are still present.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    /// <remarks>
    /// 可在遍历中删除当前项的字典 (BeginItr/NextItr walk the entries; Remove() drops the one last
    /// returned)
    /// </remarks>
    public class UnorderedDict<K, V>
    {
        private Dictionary<K, V> mDict = new Dictionary<K, V>();
        private List<K> mItrKeys = new List<K>();
        private int mItrIdx;

        public int Count { get { return mDict.Count; } }

        public void Set(K key, V val)
        {
            mDict[key] = val;
        }

        public bool Find(K key, out V val)
        {
            return mDict.TryGetValue(key, out val);
        }

        public bool Remove(K key)
        {
            return mDict.Remove(key);
        }

        /// <summary>
        /// 删除遍历中当前项
        /// </summary>
        public void Remove()
        {
            // mItrIdx already points past the key NextItr last returned, so that key sits at
            // mItrIdx - 1; before any NextItr call nothing is removed.
            if (mItrIdx > 0 && mItrIdx <= mItrKeys.Count)
                mDict.Remove(mItrKeys[mItrIdx - 1]);
        }

        public void Clear()
        {
            mDict.Clear();
            mItrKeys.Clear();
            mItrIdx = 0;
        }

        public void BeginItr()
        {
            mItrKeys.Clear();
            mItrKeys.AddRange(mDict.Keys);
            mItrIdx = 0;
        }

        public bool NextItr(out V val)
        {
            while (mItrIdx < mItrKeys.Count)
            {
                K key = mItrKeys[mItrIdx++];
                // Keys removed since BeginItr are skipped, and keys added after it are not visited
                // in this pass.
                if (mDict.TryGetValue(key, out val))
                    return true;
            }
            val = default(V);
            return false;
        }
    }
}
