/*
 * Keeps a unit's battle data in fixed-size tables pinned for sharing with Lua. It gives C#
 * range-checked, 1-based getters and setters for attributes, state flags, movement, a buff list,
 * skill shared values and a multi-target list. InitPinLuaTable or InitPinLuaTableForSpellField
 * must run first, because every table field stays null until one of them assigns it. The spell
 * field variant builds only the attribute, buff and event queue tables. Once DisableWrite is
 * called, every setter returns without writing while reads keep working, and only the two init
 * methods clear the flag again.
 */
using System;

namespace CSU1CS
{
    public class CSBUCLuaSharedData
    {

        private LuaSafePinTB mArrUnitAttrs;//战斗单位属性

        private LuaSafePinTB mArrUnitStates;//战斗单位状态

        private LuaSafePinTB mArrUnitSimpleStates;//战斗单位简单状态


        private LuaSafePinTB mArrUnitSpecialStates;//战斗单位特殊状态


        private LuaSafePinTB mMovementData;//移动数据

        private LuaSafePinTB mTargetProcData;//目标数据

        private LuaSafePinTB mCurBuffData;//buff数据

        private LuaSafePinTB mBuffAddData;//buff添加数据

        private LuaSafePinTB mSkillInstPoolData;//技能共享数据

        private LuaSafePinTB mCSharpEventQueue;//C#消息队列，用于触发客户端动画特效等。

        private LuaSafePinTB mMultTargetProcData;//用于存储目标选择逻辑的多目标信息

        private bool mDisableWrite; // 在技能synctime后不再允许修改非技能性指标，防止逻辑不同步

        public CSBUCLuaSharedData()
        {
        }

        /// <summary>
        /// Creates each table with its capacity as the first argument; the second argument differs
        /// for every table. Calling this again assigns new tables and turns writes back on.
        /// </summary>
        public void InitPinLuaTable()
        {
            mDisableWrite = false;
            mArrUnitAttrs = new LuaSafePinTB(241, 1);
            mArrUnitStates = new LuaSafePinTB(5, 2);
            mArrUnitSimpleStates = new LuaSafePinTB(26, 3);
            mArrUnitSpecialStates = new LuaSafePinTB(6, 11);
            mMovementData = new LuaSafePinTB(5, 4);
            mTargetProcData = new LuaSafePinTB(1, 5);
            mMultTargetProcData = new LuaSafePinTB(15, 9);
            mCurBuffData = new LuaSafePinTB(33, 6);
            mSkillInstPoolData = new LuaSafePinTB(1, 8);
            mCSharpEventQueue = new LuaSafePinTB(100000, 10);
        }

        /// <summary>
        /// Builds only the tables a spell field uses, so any other accessor on an object set up
        /// this way reaches a null field.
        /// </summary>
        public void InitPinLuaTableForSpellField()
        {
            mDisableWrite = false;
            mArrUnitAttrs = new LuaSafePinTB(241, 1);
            mCSharpEventQueue = new LuaSafePinTB(100000, 10);
            mCurBuffData = new LuaSafePinTB(33, 6);
        }

        public void DisableWrite() // 在技能synctime后不再允许修改非技能性指标，防止逻辑不同步
        {
            mDisableWrite = true;
        }

        public LuaSafePinTB GetCSharpEventQueue()
        {
            return mCSharpEventQueue;
        }

        /// <summary>
        /// Ids outside 1 to 242 read as 0.0 without touching the table.
        /// </summary>
        public double GetUnitAttr(int id)
        {
            if (id < 1 || id > 242)
            {
                return 0.0;
            }
            return mArrUnitAttrs.GetDouble(id);
        }

        /// <summary>
        /// Reads attribute slot 83 and truncates it toward zero to an int.
        /// </summary>
        public int GetPlayerIdx()
        {
            return (int)GetUnitAttr(83);
        }

        public double GetUnitAttrMax(int id)
        {
            // 暂时没用到，
            return 0;
        }

        /// <summary>
        /// Out-of-range ids, NaN values and disabled writes are all dropped silently, so a NaN
        /// result can never overwrite a stored attribute.
        /// </summary>
        public void SetUnitAttr(int id, double val)
        {
            if (id < 1 || id > 242 || Double.IsNaN(val) || mDisableWrite)
            {
                return;
            }
            mArrUnitAttrs.SetDouble(id, val);
        }

        /// <summary>
        /// Valid state ids are 1 to 5, and a state counts as set when its stored int is positive.
        /// </summary>
        public bool HasState(int id)
        {
            if (id <= 0 || id >= 6)
            {
                return false;
            }
            return mArrUnitStates.GetInt(id) > 0;
        }

        public void UnitStateSet(int id)
        {
            if (id <= 0 || id >= 6 || mDisableWrite)
            {
                return;
            }
            mArrUnitStates.SetInt(id, 1);
        }

        public void UnitStateRemove(int id)
        {
            if (id <= 0 || id >= 6 || mDisableWrite)
            {
                return;
            }
            mArrUnitStates.SetInt(id, 0);
        }


        public bool HasSimpleState(int id)
        {
            if (id <= 0 || id >= 26)
            {
                return false;
            }
            return mArrUnitSimpleStates.GetInt(id) > 0;
        }

        /// <summary>
        /// Unlike HasSimpleState, this returns the raw count for ids 1 to 25 and 0 otherwise;
        /// CSStateCtrl uses it as a reference count.
        /// </summary>
        public int SimpleStateGet(int id)
        {
            if (id <= 0 || id >= 26)
            {
                return 0;
            }
            return mArrUnitSimpleStates.GetInt(id);
        }

        public void SimpleStateSet(int id, int val)
        {
            if (id <= 0 || id >= 26 || mDisableWrite)
            {
                return;
            }
            mArrUnitSimpleStates.SetInt(id, val);
        }

        /// <summary>
        /// Accepts ids 1 to 5 and writes 1 as the flag; SpecialStateRemove writes 0 to the same
        /// slot.
        /// </summary>
        public void SpecialStateSet(int id)
        {
            if (id < 1 || id >= 6 || mDisableWrite)
                return;// 有0占位

            mArrUnitSpecialStates.SetInt(id, 1);
        }

        public void SpecialStateRemove(int id)
        {
            if (id < 1 || id >= 6 || mDisableWrite)
                return;

            mArrUnitSpecialStates.SetInt(id, 0);
        }

        /// <summary>
        /// Slots 1 to 4 hold position x, position y, direction x and direction y as doubles. Slot 5
        /// holds the move mode as an int, and GetUnitMoveMode and SetUnitMoveMode read and replace
        /// that slot on their own.
        /// </summary>
        public void SetMovementData(double posX, double posY, double dirX, double dirY, int movemode)
        {
            if (mDisableWrite)
                return;

            mMovementData.SetDouble(1, posX);
            mMovementData.SetDouble(2, posY);
            mMovementData.SetDouble(3, dirX);
            mMovementData.SetDouble(4, dirY);
            mMovementData.SetInt(5, movemode);
        }

        public void SetShareValue(int idx, double val)
        {
            if (mDisableWrite)
                return;

            mSkillInstPoolData.SetDouble(idx, val);
        }

        public int GetUnitMoveMode()
        {
            return mMovementData.GetInt(5);
        }

        public void SetUnitMoveMode(int newMode)
        {
            if (mDisableWrite)
                return;

            mMovementData.SetInt(5, newMode);
        }

        /// <summary>
        /// Writes the same four position and direction slots as SetMovementData but leaves the move
        /// mode in slot 5 as it is. The write is skipped when the movement table was never created.
        /// </summary>
        public void SyncFromCSharp(double posX, double posY, double dirX, double dirY, int targetID)
        {
            if (mDisableWrite)
                return;

            if (mMovementData != null)
            {
                mMovementData.SetDouble(1, posX);
                mMovementData.SetDouble(2, posY);
                mMovementData.SetDouble(3, dirX);
                mMovementData.SetDouble(4, dirY);

            }

        }

        /// <summary>
        /// Buff table layout: slot 1 holds the count n, and entry i (1 to 16) keeps its buff id in
        /// slot 2i and its layer in slot 2i+1, which fills the 33 slots. Only the first entry
        /// matching buffID is removed, and no match leaves the table unchanged.
        /// </summary>
        public void RemoveBuff(int buffID)
        {
            if (mDisableWrite)
                return;

            int buffNum = mCurBuffData.GetInt(1);
            for (int i = 1; i <= 16; ++i)
            {
                if (i > buffNum)
                    return;

                // Removal moves the last entry into the hole, so entry order is not kept. Example:
                // with count 3 and buffs A, B, C in slots 2 to 7, removing A copies C into slots 2
                // and 3, zeroes slots 6 and 7 and sets the count to 2, leaving C, B. When the
                // match is the last entry, it is copied onto itself and then zeroed.
                if (mCurBuffData.GetInt(i * 2) == buffID)
                {
                    // 将最后一个放到这个位置，并把最后一个的原值写成0
                    mCurBuffData.SetInt(i * 2, mCurBuffData.GetInt(buffNum * 2));
                    mCurBuffData.SetInt(i * 2 + 1, mCurBuffData.GetInt(buffNum * 2 + 1));

                    mCurBuffData.SetInt(buffNum * 2, 0);
                    mCurBuffData.SetInt(buffNum * 2 + 1, 0);

                    buffNum--;
                    mCurBuffData.SetInt(1, buffNum);
                    return;
                }
            }
        }

        /// <summary>
        /// Updates the layer of an existing entry or appends a new one, and returns true in both
        /// cases. Example: with count 2 and an unknown buffID, the loop reaches i = 3, raises the
        /// count to 3, and writes the id to slot 6 and the layer to slot 7. False means writes are
        /// disabled, or all 16 entries are in use without a match.
        /// </summary>
        public bool ModifyBuffLayer(int buffID, int newlayer)
        {    // 尽量别用list ， 转表赋值，用循环赋值。在表没填满的情况下 表长会变成未定义。
            if (mDisableWrite)
                return false;

            int buffNum = mCurBuffData.GetInt(1);
            for (int i = 1; i <= 16; ++i)
            {
                if (i > buffNum) // 未找到 新增
                {
                    buffNum++;
                    mCurBuffData.SetInt(1, buffNum);
                    mCurBuffData.SetInt(buffNum * 2, buffID);
                    mCurBuffData.SetInt(buffNum * 2 + 1, newlayer);
                    return true;
                }

                if (mCurBuffData.GetInt(i * 2) == buffID)
                {
                    mCurBuffData.SetInt(i * 2 + 1, newlayer);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Slot 1 gets the count and slots 2 onward get the ids in order, capped at 14 so they fit
        /// the 15-slot table. Slots past the new count keep older ids, so readers must stop at the
        /// count.
        /// </summary>
        public void SetAIMultTarget(int[] targets)
        {
            if (mDisableWrite)
                return;

            int len = targets.Length;

            if (len > 14)
                len = 14;

            mMultTargetProcData.SetInt(1, len);
            for (int i = 0; i < len; i++)
            {
                mMultTargetProcData.SetInt(i + 2, targets[i]);
            }
        }


    }


}
