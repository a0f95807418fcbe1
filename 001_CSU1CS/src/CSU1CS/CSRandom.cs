namespace CSU1CS
{
    /// <remarks>
    /// 战斗随机数：每个对象用同一个种子，保证各端结果一致 (a linear congruential generator, so
    /// every client draws the same numbers from the same seed)
    /// </remarks>
    public class CSRandom
    {
        private uint mSeed;

        public CSRandom(int seed)
        {
            SetSeed(seed);
        }

        public void SetSeed(int seed)
        {
            mSeed = (uint)seed;
        }

        public int GetSeedVal()
        {
            return (int)mSeed;
        }

        private uint Next()
        {
            mSeed = mSeed * 1103515245u + 12345u;
            return (mSeed >> 16) & 0x7fff;
        }

        /// <summary>
        /// 整数随机 [min, max]（如 Get(1, 100) 取百分比）；max 不大于 min 时返回 min
        /// </summary>
        public int Get(int min, int max)
        {
            if (max <= min)
                return min;
            uint r = (Next() << 15) | Next();
            return min + (int)(r % (uint)(max - min + 1));
        }

        /// <summary>
        /// 浮点随机 [min, max)
        /// </summary>
        public double GetDouble(double min, double max)
        {
            uint r = (Next() << 15) | Next();
            return min + (max - min) * (r / 1073741824.0);
        }
    }
}
