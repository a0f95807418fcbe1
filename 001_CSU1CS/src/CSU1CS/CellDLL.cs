/*
 * Wraps a native spatial partition in the "ulua" library. CellDLL declares the exports, each
 * taking an idx that selects the partition. CellPatition binds one idx, which the manager sets to
 * its raseID, together with an unmanaged result buffer. Area queries have the native side write up
 * to MAX_NEIBORS netIDs into that buffer, then copy it into the caller's array and return the
 * count. Add, remove, move, filter and team changes are forwarded directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace CSU1CS
{
    [SuppressUnmanagedCodeSecurityAttribute]
    public class CellDLL
    {
        const string LUADLL = "ulua";

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CGetNeighbors(int netID, double range, IntPtr output, int outputMax, int teamFilter, int unitFilter, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CGetUnitInCircle(double center_x, double center_y, double radius, IntPtr output, int outputMax, int teamFilter, int unitFilter, int filterAnd, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CGetUnitInRect(double center_x, double center_y, double rectWidth, double rectHeight, double rectRotateX, double rectRotateY, IntPtr output, int outputMax, int teamFilter, int unitFilter, int filterAnd, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CGetUnitInSector(double center_x, double center_y, double radius, double fatest_x, double fatest_y, double theta, IntPtr output, int outputMax, int teamFilter, int unitFilter, int filterAnd, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void CUpdateUnitPos(int netId, double newX, double newY, double oldX, double oldY, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void CSetUnitFilter(int netID, int newFilter, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void CRemoveUnit(int netId, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void CSetUnitTeam(int netId, int teamIdx, int idx);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void CAddUnit(double posX, double posY, int netId, double radius, int objType, int teamIdx, int idx);

        public static int LUA_MULTRET = -1;
    }


    public class CellPatition
    {
        /// <summary>
        /// Unmanaged buffer of MAX_NEIBORS 4-byte ints reused by every query on this instance;
        /// allocated in the constructor and freed only by the finalizer.
        /// </summary>
        IntPtr pMemAlloc;
        public const int MAX_NEIBORS = 256;

        int idx;
        CSGameObjMgr mgr;
        public CellPatition(int idx, CSGameObjMgr mgr)
        {
            pMemAlloc = Marshal.AllocHGlobal(MAX_NEIBORS * 4);
            this.idx = idx;
            this.mgr = mgr;
        }

        ~CellPatition()
        {
            Marshal.FreeHGlobal(pMemAlloc);
        }

        static double deg2Rad = Math.PI / 180.0;
        // The trailing flag is passed by the MELVAREX callers; the partition query does not use it.
        public int GetUnitInCircle(double center_x, double center_y, double radius, ref int[] output, int teamFilter, int unitFilter, int filterAnd = 0, bool flag = false)
        {
            int number = CellDLL.CGetUnitInCircle(center_x, center_y, radius, pMemAlloc, MAX_NEIBORS, teamFilter, unitFilter, filterAnd, idx);
            // Copies all MAX_NEIBORS slots, not just number, so output must hold at least 256
            // ints. Entries at or beyond number are leftovers from earlier queries.
            Marshal.Copy(pMemAlloc, output, 0, MAX_NEIBORS);

            mgr.csLog.LogBtlDetail("GetUnitInCircle count ({0},{1}) {2}, {3}", center_x, center_y, radius, number);

            for (int j = 0; j < number; ++j)
            {
                // Logs each hit twice, once from the copied array and once straight from the
                // buffer at byte offset 4 * j.
                mgr.csLog.LogBtlDetail("GetUnitInCircle {0} {1}", output[j], Marshal.ReadInt32(pMemAlloc, Marshal.SizeOf(typeof(int)) * j));
            }
            return number;
        }

        public int GetUnitsInRect(double center_x, double center_y, double rectWidth, double rectHeight, double rectRotateX, double rectRotateY, ref int[] output, int teamFilter, int unitFilter, int filterAnd)
        {
            int number = CellDLL.CGetUnitInRect(center_x, center_y, rectWidth, rectHeight, rectRotateX, rectRotateY, pMemAlloc, MAX_NEIBORS, teamFilter, unitFilter, filterAnd, idx);
            // Same full-buffer copy as the circle query, so the output size rule applies here too.
            Marshal.Copy(pMemAlloc, output, 0, MAX_NEIBORS);
            return number;
        }
        public int GetUnitInSector(double center_x, double center_y, double radius, double fatest_x, double fatest_y, double theta, ref int[] output, int teamFilter, int unitFilter, int filterAnd)
        {
            // theta arrives in degrees and is converted for the native call, e.g. 90 becomes about
            // 1.5708 radians; radius and the facing point pass through unchanged.
            int number = CellDLL.CGetUnitInSector(center_x, center_y, radius, fatest_x, fatest_y, theta * deg2Rad, pMemAlloc, MAX_NEIBORS, teamFilter, unitFilter, filterAnd, idx);
            Marshal.Copy(pMemAlloc, output, 0, MAX_NEIBORS);
            return number;
        }

        public void SetUnitFilter(int netID, int newFilter)
        {
            CellDLL.CSetUnitFilter(netID, newFilter, idx);
        }

        public void UpdateUnitPos(int netID, CSPoint2D newPos, CSPoint2D oldPos)
        {
            CellDLL.CUpdateUnitPos(netID, newPos.x, newPos.y, oldPos.x, oldPos.y, idx);
        }

        public void RemoveUnit(int netID)
        {
            CellDLL.CRemoveUnit(netID, idx);
        }

        /// <summary>
        /// CSGameObjMgr.OnBornDelayFinish passes the unit's unitFilter bits as objType.
        /// </summary>
        public void AddUnit(double posX, double posY, int netId, double radius, int objType, int teamIdx)
        {
            CellDLL.CAddUnit(posX, posY, netId, radius, objType, teamIdx, idx);
        }

        public void SetUnitTeam(int netID, int teamIdx)
        {
            CellDLL.CSetUnitTeam(netID, teamIdx, idx);
        }

    }
}
