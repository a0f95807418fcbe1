/*
 * Numbers each checked string with a running index and compares it against an expected string
 * registered for that index, keeping the first mismatch as an error message. SetCheckMode starts a
 * run and resets the counter. AddCheckInfoResOne supplies expected strings keyed by index, and
 * CheckInfo consumes them. PopCheckInfo drains the recorded entries when the state is nonzero.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    /// <remarks>
    /// 一条校验信息：序号和内容 (a value type, copied to and from Lua)
    /// </remarks>
    public struct CSCInfoCheckData
    {
        public int checkIdx;
        public string checkString;
    }

    /// <remarks>
    /// 战斗校验：按序号记录每条校验信息，和另一端给出的结果比较 (lockstep check: CheckInfo numbers
    /// each record; a record whose number has a result from AddCheckInfoResOne must match it)
    /// </remarks>
    public class CSCInfoChecker
    {
        /// <summary>
        /// When nonzero, CheckInfo queues each record for PopCheckInfo; when zero, it still
        /// compares but keeps nothing.
        /// </summary>
        private int mCheckState;
        /// <summary>
        /// Zero turns CheckInfo into a no-op, so the counter does not advance either.
        /// </summary>
        private int mCheckMode;
        private int mCheckIdx;
        /// <summary>
        /// Holds only the first mismatch, because CheckInfo sets no new error while this is
        /// non-empty; ClearCheckError clears it.
        /// </summary>
        private string mCheckError = "";
        private Queue<CSCInfoCheckData> mCheckInfoList = new Queue<CSCInfoCheckData>();
        private Dictionary<int, string> mCheckResults = new Dictionary<int, string>();

        public void SetCheckMode(int state, int mode)
        {
            mCheckState = state;
            mCheckMode = mode;
            mCheckIdx = 0;
        }

        public int GetCheckMode()
        {
            return mCheckMode;
        }

        public void SetCheckError(CSCInfoCheckData expected, CSCInfoCheckData info)
        {
            mCheckError = string.Format("check error at {0}: expected [{1}] got [{2}]",
                info.checkIdx, expected.checkString, info.checkString);
        }

        public string GetCheckError()
        {
            return mCheckError;
        }

        public void ClearCheckError()
        {
            mCheckError = "";
        }

        /// <summary>
        /// 记录一条校验信息；有对应结果时比较
        /// </summary>
        public void CheckInfo(string s)
        {
            if (mCheckMode == 0)
                return;
            CSCInfoCheckData info = new CSCInfoCheckData();
            // Pre-increment makes the first record after SetCheckMode index 1; for example,
            // AddCheckInfoResOne(1, "a") then CheckInfo("b") sets "check error at 1: expected [a]
            // got [b]".
            info.checkIdx = ++mCheckIdx;
            info.checkString = s;
            string res;
            if (mCheckResults.TryGetValue(info.checkIdx, out res))
            {
                mCheckResults.Remove(info.checkIdx);
                if (res != s && mCheckError.Length == 0)
                {
                    CSCInfoCheckData expected = new CSCInfoCheckData();
                    expected.checkIdx = info.checkIdx;
                    expected.checkString = res;
                    SetCheckError(expected, info);
                }
            }
            if (mCheckState != 0)
                mCheckInfoList.Enqueue(info);
        }

        public void AddCheckInfoResOne(int checkIdx, string checkString)
        {
            mCheckResults[checkIdx] = checkString;
        }

        public CSCInfoCheckData PopCheckInfo()
        {
            // An empty queue yields default, with checkIdx 0, an index CheckInfo never assigns.
            return mCheckInfoList.Count > 0 ? mCheckInfoList.Dequeue() : default(CSCInfoCheckData);
        }

        public int GetCheckInfoListCount()
        {
            return mCheckInfoList.Count;
        }

        public void ClearCheckInfoList()
        {
            mCheckInfoList.Clear();
            mCheckResults.Clear();
        }
    }
}
