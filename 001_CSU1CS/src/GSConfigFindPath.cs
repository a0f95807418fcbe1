/*
 * Static settings and shared state for the grid path-finding test: block grid size and cell data,
 * grid pixel size, position scale, recorded debug paths and the current path index.
 */
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

//测试路径查找算法的配置文件
public static class GSConfigFindPath
{
    public static int traceDebugMapBlockLen = 1;
    public static int[,] traceDebugMapBlockData = new int[traceDebugMapBlockLen, traceDebugMapBlockLen];//寻路用的块数据

	public static int testConstParam = 1;
	public 	static int testPerGridPixels = 10; //"屏幕像素尺寸，需要为静态block_Map数据的十分之一
	/// <summary>
	/// testPixelToPos divides this by testPerGridPixels as integers before converting to float, so
	/// 100 / 10 gives 10 and any remainder is lost.
	/// </summary>
	public 	static int testPerGridPosWidth = 100; //"位置AABB中的总宽度。该参数由服务器容器的数据决定		
	//转换标准
	public 	static float testPixelToPos = testPerGridPosWidth / testPerGridPixels; //'一个屏幕像素单位等于实际Pos单位的比例系数
	//寻路轨迹存储
	public static Dictionary<int, List<Vector3>> debugPathData = new Dictionary<int, List<Vector3>>();

    public static bool isWithDrawOut = false;//是否撤销输出

	//使用已缓存的PathIdx
	public static int pathIdxCounter = 1;

}
