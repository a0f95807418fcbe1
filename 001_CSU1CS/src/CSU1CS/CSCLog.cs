/*
 * Writes one battle's log lines to an optional file while folding each line into a running MD5, so
 * two runs of the same battle can be compared by digest, and hands each line to a CSCInfoChecker
 * for index-based comparison. OpenLog starts a battle by closing the previous file and resetting
 * the hash. LogBtl is the single path for hashing, checking and writing, and the check methods
 * only forward to the checker.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CSU1CS
{
    /// <remarks>
    /// 战斗日志：写文件并累计MD5，用于比对各端战斗过程；附带战斗校验
    /// </remarks>
    public class CSCLog
    {
        /// <summary>
        /// 详细日志总开关
        /// </summary>
        public static bool s_OpenCSLog = false;

        public string logFileName = "";

        private string mLogDir = "";
        private int mLogLevel;
        /// <summary>
        /// False makes LogBtl skip hashing, checking and writing alike, so the digest and the check
        /// indices cover only enabled lines.
        /// </summary>
        private bool mEnable = true;
        private StreamWriter mWriter;
        private IncrementalHash mMD5 = IncrementalHash.CreateHash(HashAlgorithmName.MD5);
        private CSCInfoChecker mChecker = new CSCInfoChecker();

        public void SetConf(string logDir)
        {
            mLogDir = logDir ?? "";
        }

        public void SetLogLevel(int level)
        {
            mLogLevel = level;
        }

        public void EnableLog(bool enable)
        {
            mEnable = enable;
        }

        /// <summary>
        /// 开始一场战斗的日志
        /// </summary>
        public void OpenLog(int battleIdx)
        {
            CloseLog();
            mMD5 = IncrementalHash.CreateHash(HashAlgorithmName.MD5);
            if (!string.IsNullOrEmpty(logFileName))
            {
                // For example, logFileName "btl" and battleIdx 3 give "btl_3.log" under mLogDir;
                // an empty name leaves no writer, but hashing still runs.
                string path = Path.Combine(mLogDir, logFileName + "_" + battleIdx + ".log");
                mWriter = new StreamWriter(path, false, new UTF8Encoding(false));
            }
        }

        public void CloseLog()
        {
            if (mWriter != null)
            {
                mWriter.Dispose();
                mWriter = null;
            }
        }

        public string GetLogMD5()
        {
            // GetCurrentHash leaves the running state intact, so the digest can be read mid-battle
            // and appending continues afterward.
            byte[] hash = mMD5.GetCurrentHash();
            return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
        }

        public void LogBtl(string content)
        {
            if (!mEnable)
                return;
            // The appended newline is part of the digest, so both a line's content and the number
            // of lines change the hash.
            mMD5.AppendData(Encoding.UTF8.GetBytes(content + "\n"));
            mChecker.CheckInfo(content);
            if (mWriter != null)
                mWriter.WriteLine(content);
        }

        public void LogBtlDetail(string content)
        {
            if (s_OpenCSLog && mLogLevel > 0)
                LogBtl(content);
        }

        public void LogBtlDetail(string format, params object[] args)
        {
            if (s_OpenCSLog && mLogLevel > 0)
                LogBtl(string.Format(format, args));
        }

        public void SetCheckMode(int state, int mode) { mChecker.SetCheckMode(state, mode); }
        public int GetCheckMode() { return mChecker.GetCheckMode(); }
        public string GetCheckError() { return mChecker.GetCheckError(); }
        public void ClearCheckInfoList() { mChecker.ClearCheckInfoList(); }
        public void ClearCheckError() { mChecker.ClearCheckError(); }
        public void AddCheckInfoResOne(int checkIdx, string checkString) { mChecker.AddCheckInfoResOne(checkIdx, checkString); }
        public CSCInfoCheckData PopCheckInfo() { return mChecker.PopCheckInfo(); }
        public int GetCheckInfoListCount() { return mChecker.GetCheckInfoListCount(); }
    }
}
