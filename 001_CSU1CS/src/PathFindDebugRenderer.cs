/*
 * Draws scene-view gizmos for the path-finding test. Once a PathFinder has been assigned, each
 * grid cell is probed and blocked cells are drawn as red cubes. Every recorded debug path is then
 * drawn as blue segments joining consecutive points.
 */
using UnityEngine;
using System.Collections.Generic;
using CSU1CS;

public class PathFindDebugRenderer : MonoBehaviour
{
    
    void Start()
    {
    }


    void  OnDrawGizmos()
    {
        if (GSPathFindTestAgent.pathFinder != null)
        {
            for (int i = 0; i < GSConfigFindPath.traceDebugMapBlockLen; i++)
            {
                for (int j = 0; j < GSConfigFindPath.traceDebugMapBlockLen; j++)
                {
                    // The cell index times 100 gives position units, matching testPerGridPosWidth,
                    // so cell (3,4) probes (300,400).
                    bool pointFree = GSPathFindTestAgent.pathFinder.IsPointFree(i * 100, j * 100, '\u0001', '\u0001');
                    bool rectInStatic = GSPathFindTestAgent.pathFinder.isPtInStaticBlock(i * 100, j * 100, '\u0001', '\u0001');

                    // A cube is drawn only for cells that are neither free nor inside a static
                    // block.
                    if (pointFree || rectInStatic)
                    {
                        continue;
                    }
                    else
                    {
                        Gizmos.color = Color.red;
                        // World units are one per cell, so adding 0.5 centres the unit cube on
                        // cell (i,j).
                        Gizmos.DrawCube(new Vector3(i + 0.5f, 7.5f, j + 0.5f), new Vector3(1.0f, 1.0f, 1.0f));
                    }
                }
            }
        }

        foreach (KeyValuePair<int, List<Vector3>> val in GSConfigFindPath.debugPathData)
        {
            Vector3 tmpPart1 = Vector3.zero;
            
            foreach (var tmpPart2 in val.Value)
            {
                Gizmos.color = Color.blue;
                // Vector3.zero marks that there is no previous point yet, so the first point of
                // each path only seeds tmpPart1. Points from SetDebugPathData always have y = 6,
                // so a real point never equals zero.
                if (tmpPart1 != Vector3.zero)
                {
                    Gizmos.DrawLine(tmpPart1, tmpPart2);
                    Gizmos.DrawLine(tmpPart1, tmpPart2);
                    Gizmos.DrawLine(tmpPart1, tmpPart2);
                    Gizmos.DrawLine(tmpPart1, tmpPart2);
                    Gizmos.DrawLine(tmpPart1, tmpPart2);
                    Gizmos.DrawLine(tmpPart1, tmpPart2);
                    Gizmos.DrawLine(tmpPart1, tmpPart2);
                }
                tmpPart1 = tmpPart2;
            }
        }
        

    }
}
