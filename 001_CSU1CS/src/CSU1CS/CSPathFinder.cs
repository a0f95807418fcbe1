/*
 * Bridges pathfinding and blocking queries to functions in the native ulua library through
 * P/Invoke with the cdecl convention. PathFinder binds a map index, owns one unmanaged buffer that
 * the native path search writes into, and copies that buffer back into an ST_RET_PATH: the first
 * integer is the point count, followed by x and y pairs. The block, free-point and line queries
 * turn a nonzero native char into true.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/* @note 和C++中保持一致的数据结构 */

namespace CSU1CS
{
	internal class PathFinderDLL
	{
		private const string LUADLL = "ulua";

        /// <remarks>
        /// 是否在静态阻挡中
        /// </remarks>
        [DllImport (LUADLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern char IsPointInStaticBlock(int mapMemIndex, int posX, int posY, char unitSize, char unitType);

        /// <remarks>
        /// 这个点是否空闲，强调动态的阻挡
        /// </remarks>
        [DllImport (LUADLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern char IsPointFree(int mapMemIndex, int posX, int posY, char unitSize, char unitType);

        /// <remarks>
        /// 清除掉一个占用点
        /// </remarks>
        [DllImport (LUADLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern void ClearGridBlock(int mapMemIndex, int posX, int posY, int unitSize, char unitType);

        /// <remarks>
        /// 设置一个占用点
        /// </remarks>
        [DllImport (LUADLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern void SetGridBlock(int mapMemIndex, int posX, int posY, char unitSize, char unitType);

        /// <remarks>
        /// 寻路算法
        /// </remarks>
        [DllImport (LUADLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern int FindPathAllForCS(int mapMemIndex, int posBeginX, int posBeginY, int posEndX, int posEndY, int radius, int unitSize, char unitType, System.IntPtr output);

        /// <remarks>
        /// 直线是否通过各种阻挡
        /// </remarks>
        [DllImport (LUADLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern char IsLineThroughForCS(int posBeginX, int posBeginY, int posEndX, int posEndY, char unitSize, char unitType);

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
		public static extern int ReleaseMap(int mapMemIndex);
	}
	
	/*-------------------路径寻路不安全API-----------------------------*/
	public class PathFinder
	{
		/// <summary>
		/// Map index passed to every native call except the line test.
		/// </summary>
		private int mapMemIdx;
		/// <summary>
		/// Allocated with the marshalled size of ST_RET_PATH and freed only by the finalizer; it
		/// must hold at least 513 ints, since dataTransform copies that many.
		/// </summary>
		private System.IntPtr pMemAlloc;
		/// <summary>
		/// Scratch copy reused by every call on this instance: one count followed by up to 256 x,y
		/// pairs.
		/// </summary>
		private int[] tmpData = new int[513];
		
		public PathFinder(int idx)
		{
			this.mapMemIdx = idx;
			this.pMemAlloc = Marshal.AllocHGlobal(Marshal.SizeOf(default(ST_RET_PATH)));
		}
		
		~PathFinder()
		{
			Marshal.FreeHGlobal(this.pMemAlloc);
		}
		
		protected void dataTransform(ref ST_RET_PATH output)
		{
			Marshal.Copy(this.pMemAlloc, tmpData, 0, 513);
			
			// Example: tmpData[0] = 2 gives points (tmpData[1], tmpData[2]) and (tmpData[3],
			// tmpData[4]); output.astPoints must hold at least that many entries.
			for(int i = 0; i < tmpData[0]; i++)
			{
				output.astPoints[i].x = tmpData[i*2+1];
				output.astPoints[i].y = tmpData[i*2+2];
			}
			output.len = tmpData[0];
		}
		
		public int FindPathAll(int posBeginX, int posBeginY, int posEndX, int posEndY, int radius, 
            int unitSize, char unitType, ref ST_RET_PATH output)
		{
			int ret = PathFinderDLL.FindPathAllForCS(this.mapMemIdx, posBeginX, posBeginY, posEndX, posEndY, radius, 
                unitSize, unitType, this.pMemAlloc);
			// Runs whatever ret is, so output is always overwritten from the buffer.
			dataTransform(ref output);
			return ret;
		}

        /// <remarks>
        /// 返回 点是否在静态阻挡中
        /// </remarks>
        public bool isPtInStaticBlock(int posX, int posY, char unitSize, char unitType)
		{
			// A size of zero is sent as one here; IsPointFree passes zero through unchanged.
			if(unitSize == 0)
			{
				unitSize = (char)1;
			}
			
			return PathFinderDLL.IsPointInStaticBlock(this.mapMemIdx, posX, posY, unitSize, unitType) > (char)0;
		}

        /// <remarks>
        /// 返回 这个点是否空闲
        /// </remarks>
        public bool IsPointFree(int posX, int posY, char unitSize, char unitType)
		{
			char ret = PathFinderDLL.IsPointFree(this.mapMemIdx, posX, posY, unitSize, unitType);
			return ret > (char)0;
		}

        public bool IsLineThroughForCS(int posBeginX, int posBeginY, int posEndX, int posEndY, char unitSize, char unitType)
        {
            // Takes no map index, unlike the other queries.
            char ret = PathFinderDLL.IsLineThroughForCS(posBeginX, posBeginY, posEndX, posEndY, unitSize, unitType);
            return ret > (char)0;
        }
	}
}
