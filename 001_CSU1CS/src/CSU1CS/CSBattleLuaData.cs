namespace CSU1CS
{
    /// <remarks>
    /// 战斗全局数据，由Lua写入的共享表 (misc values: 3..8 tower net IDs, 9 emulator, 10 wave state)
    /// </remarks>
    public class CSBattleLuaData
    {
        /// <summary>
        /// Lua pins the misc table at slot 1 right before it calls InitPinLuaTable, as it does for
        /// the unit and player tables.
        /// </summary>
        const int BATTLE_MISC_PIN_IDX = 1;
        const int BATTLE_MISC_COUNT = 64;

        LuaSafePinTB mArrMiscVals;

        public CSBattleLuaData()
        {
        }

        public void InitPinLuaTable()
        {
            mArrMiscVals = new LuaSafePinTB(BATTLE_MISC_COUNT, BATTLE_MISC_PIN_IDX);
        }

        public double GetMiscVal(int idx)
        {
            if (mArrMiscVals == null)
                return 0;
            return mArrMiscVals.GetDouble(idx);
        }
    }
}
