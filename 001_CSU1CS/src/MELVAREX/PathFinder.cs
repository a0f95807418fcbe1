/***********************************************
 * pathfinder 完成寻路和碰撞框相关几何问题的检测
 **********************************************/
using UnityEngine;
using System;
using MELVAREX;
using System.Runtime.InteropServices;

namespace MELVAREX {
public class PathFinder
{
    private int         mapMemIdx;
    private IntPtr      pMemAlloc;
    private int[]       tmpData = new int[513];

	public PathFinder(int idx)
	{
		mapMemIdx = idx;
		// One unmanaged buffer sized for ST_RET_PATH is kept per instance and reused by every
		// FindPathAll call; the finalizer frees it.
		pMemAlloc = Marshal.AllocHGlobal (Marshal.SizeOf (new ST_RET_PATH ()));
	}

	~PathFinder()
	{
		Marshal.FreeHGlobal (pMemAlloc);
	}

    protected void dataTransform(ref ST_RET_PATH output) {
        // The buffer is read as ints: element 0 is the point count, then x,y pairs, e.g.
        // [2,10,20,30,40] gives points (10,20) and (30,40) with len 2.
        Marshal.Copy (pMemAlloc, tmpData, 0, 513);
        for(int i=0; i<tmpData[0]; ++i) {
            output.astPoints[i].x = tmpData[i*2+1];
            output.astPoints[i].y = tmpData[i*2+2];
        }

        output.len = tmpData[0];
    }

    public int FindPathAll(int posBeginX, int posBeginY, int posEndX, int posEndY,
                        int radius, int unitSize, char unitType, ref ST_RET_PATH output) {
        // The native call fills pMemAlloc, which dataTransform then copies into output,
        // overwriting the previous result; ret is returned unchanged.
        int ret = PathFinderDLL.FindPathAllForCS(mapMemIdx,
                                posBeginX, posBeginY,
                                posEndX, posEndY,
                                radius, unitSize, unitType,
                                pMemAlloc);
        dataTransform (ref output);
        return ret;
    }

    /*************
     * 计算pos点是否落在障碍内
     * unitSize有可能传0的情况。
     *************/
    public bool isPtInStaticBlock(int posX, int posY, char unitSize, char unitType) {
        // A zero size is raised to 1 before the native check.
        if(unitSize == 0) unitSize = (char)1;

        char c0 = PathFinderDLL.IsPointInStaticBlock(mapMemIdx, posX, posY, unitSize, unitType);
        // Any positive return from the native call counts as blocked.
        return c0>0;
    }

    /*************
     * 判断点是否是容易点
     *
     * posX,posY 给出点的位置。
     **************/
    public bool IsPointFree(int posX, int posY, char unitSize, char unitType) {
        // unitSize is passed through as given, including 0.
        char result = PathFinderDLL.IsPointFree(mapMemIdx, posX, posY, unitSize, unitType);
        return result > 0;
    }

    public bool IsLineThroughForCS(int posBeginX, int posBeginY, int posEndX, int posEndY, char unitSize, char unitType) {
        char result = PathFinderDLL.IsLineThroughForCS(posBeginX, posBeginY, posEndX, posEndY, unitSize, unitType);
        return result > 0;
    }
}

}
