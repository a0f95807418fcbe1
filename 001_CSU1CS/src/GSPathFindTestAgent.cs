/*
 * Test helpers that write into GSConfigFindPath's shared static state and draw with immediate-mode
 * GL in screen pixels. ClearMapBlockData reallocates the block grid, and SetMapBlockData then
 * fills single cells. SetDebugPathData appends points to the current path and starts a new list
 * under an incremented counter when newAdd is true. DrawLine converts position units to pixels,
 * while DrawBlock works in whole grid cells. The static pathFinder field is the one
 * PathFindDebugRenderer reads when it probes cells.
 */
using System.Collections.Generic;
using UnityEngine;
using CSU1CS;
using LuaInterface;

public class GSPathFindTestAgent {

	private static int oneGridPixels = GSConfigFindPath.testPerGridPixels;
	private static int oneGridPos = GSConfigFindPath.testPerGridPosWidth;

	public static PathFinder pathFinder;
	
	//每次寻路测试时，先执行该函数
	public void ClearMapBlockData(){
        //寻路的轨迹等数据先不清除
		GSConfigFindPath.traceDebugMapBlockData = null;
		// The new array is sized from traceDebugMapBlockLen as it stands now, so set that length
		// before calling this to change the grid size; every cell starts at 0.
		GSConfigFindPath.traceDebugMapBlockData = new int[GSConfigFindPath.traceDebugMapBlockLen, GSConfigFindPath.traceDebugMapBlockLen];
	}

	public void SetMapBlockData(int block_x, int block_y,int block_val)
    {
		// Indices must lie in 0..traceDebugMapBlockLen-1, otherwise the array access throws.
		GSConfigFindPath.traceDebugMapBlockData[block_x,block_y] = block_val;
    }

	public static bool isShowGidBlock = false;

	public static void removePathData(int idx){
		GSConfigFindPath.debugPathData.Remove(idx);
	}

	public static void SetDebugPathData(bool newAdd, float x, float y)
	{
		if (newAdd) {
			// The counter is incremented before the Add, so with the initial value 1 the first
			// path is stored under key 2.
			GSConfigFindPath.pathIdxCounter++;
			GSConfigFindPath.debugPathData.Add(GSConfigFindPath.pathIdxCounter,new List<Vector3>());
		} 
		// With newAdd false, the point goes into the list under the current counter, which must
		// exist, so the first call or a call after removing that index needs newAdd true. The y
		// argument becomes the Vector3 z, and the height is fixed at 6.
		GSConfigFindPath.debugPathData[GSConfigFindPath.pathIdxCounter].Add (new Vector3(x,6,y));
	}

	/// <summary>
	/// 在控制台中绘制线段(EditorMain)
	/// </summary>
	/// <param name="beginPosX">起始横坐标（按照服务器的pos尺寸）</param>
	/// <param name="beginPosY">起始纵坐标（按照服务器的pos尺寸）</param>
	/// <param name="endPosX">结束横坐标（按照服务器的pos尺寸）</param>
	/// <param name="endPosY">结束纵坐标（按照服务器的pos尺寸）</param>
	/// <param name="r">R分量（0-1）</param>
	/// <param name="g">G分量（0-1）</param>
	/// <param name="b">B分量（0-1）</param>
	/// <param name="a">透明分量（0-1）</param>
	public void DrawLine(int beginPosX,int beginPosY,int endPosX,int endPosY,float r,float g,float b,float a)
	{
		//转换到屏幕上的像素尺寸
		float bx = beginPosX / GSConfigFindPath.testPixelToPos;
		// Dividing by testPixelToPos (10) maps position units to pixels, so a position of 250
		// lands at pixel 25.
		float by = beginPosY / GSConfigFindPath.testPixelToPos;
		float ex = endPosX / GSConfigFindPath.testPixelToPos;
        float ey = endPosY / GSConfigFindPath.testPixelToPos;

        GL.PushMatrix();
        GL.LoadPixelMatrix();
        GL.Begin(GL.LINES);
        GL.Color(new Color(r, g, b, a));
        GL.Vertex3(bx, by, 0);
		GL.Vertex3(ex, ey, 0);
        GL.End();
        GL.PopMatrix();
    }

	/// <summary>
	/// 在控制台中绘制矩形(EditorMain)
	/// </summary>
	/// <param name="block_x">block_x</param>
	/// <param name="block_y">block_y</param>
	/// <param name="r">R分量（0-1）</param>
	/// <param name="g">G分量（0-1）</param>
	/// <param name="b">B分量（0-1）</param>
	public void DrawBlock(int block_x,int block_y,float r,float g,float b)
	{
		GL.PushMatrix();
		GL.LoadPixelMatrix();

		int beginPixelX = block_x * GSConfigFindPath.testPerGridPixels;
		// Y is shifted up one pixel, and both ends stop one pixel short of the next cell. With 10
		// pixels per grid, block (2,3) covers x 20..29 and y 31..40.
		int beginPixelY = block_y * GSConfigFindPath.testPerGridPixels + 1;
		int endPixelX = beginPixelX + GSConfigFindPath.testPerGridPixels - 1;
		int endPixelY = beginPixelY + GSConfigFindPath.testPerGridPixels - 1;


		GL.Begin (GL.QUADS);
        // Alpha is fixed at 0.1 so blocks stay translucent over the grid lines.
        GL.Color(new Color(r, g, b, 0.1f));
		GL.Vertex3(beginPixelX, beginPixelY, 0);
		GL.Vertex3(endPixelX, beginPixelY, 0);
		GL.Vertex3(endPixelX, endPixelY, 0);
		GL.Vertex3(beginPixelX, endPixelY, 0);
		GL.End();
		GL.PopMatrix();
    }


	/// <summary>
	/// This is the key SetDebugPathData currently appends to, which is the most recently started
	/// path.
	/// </summary>
	public static int getPathIdx(){
		return GSConfigFindPath.pathIdxCounter;
	}
}
