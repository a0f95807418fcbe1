/*
 * Queues debug outlines of circles, rectangles and sectors from static SetCircleParam,
 * SetRectangleParam and SetSectorParam calls, and draws them as red Gizmos lines while isOpenDebug
 * is set. Each shape enters with lifeTime 0. OnDrawGizmos raises that to 0.01 to mark the shape as
 * drawn, and Update ages only marked shapes, adding elapsed time about once a second and removing
 * any past five seconds. A shape that is never drawn therefore stays queued. Circles and sector
 * arcs are traced in 0.01-radian steps, and sectors are first mirrored into the quadrant of the
 * point they face.
 */
using System.Collections.Generic;
using UnityEngine;

public class DebugAoeRange : MonoBehaviour
{
	public bool isOpenDebug;
	/// <summary>
	/// Height offset for sector arcs only; circles add a fixed 1 and rectangles add nothing.
	/// </summary>
	public float drawHeight;
    /// <summary>
    /// Static, so shapes queued from anywhere are drawn by every DebugAoeRange instance.
    /// </summary>
    private static List<StCircle> circleList = new List<StCircle>();
    private static List<StRectangle> rectangleList = new List<StRectangle>();
    private static List<StSector> sectorList = new List<StSector>();
    private float lastDrawTime;
    private float lastCheckTime;
    private struct StCircle
    {
        public Vector3 center;
        public float radius;
        /// <summary>
        /// 0 means queued but not yet drawn; from 0.01 up it counts seconds since the first draw.
        /// </summary>
        public float lifeTime;
        public StCircle(Vector3 pos, float r)
        {
            center = pos;
            radius = r;
            lifeTime = 0.0f;
        }
    }
    public struct StRectangle
    {
        public Vector3 center;
        public float width;
        public float hight;
        /// <summary>
        /// Used unnormalised, so its length scales both sides of the outline.
        /// </summary>
        public Vector3 forward;
        public float lifeTime;
        public StRectangle(Vector3 pos, float w, float h, Vector3 fw)
        {
            center = pos;
            width = w;
            hight = h;
            forward = fw;
            lifeTime = 0.0f;
        }
    }
    public struct StSector
    {
        public Vector3 center;
        public float radius;
        public float angle;
        /// <summary>
        /// Point the sector opens toward; only its x and z are used.
        /// </summary>
        public Vector3 fatest;
        public float lifeTime;

        public StSector(Vector3 pos, float r, float ag, Vector3 ft)
        {
            center = pos;
            radius = r;
            angle = ag;
            fatest = ft;
            lifeTime = 0.0f;
        }
    }

    public static void SetCircleParam(Vector3 center, float radius)
    {
        StCircle circle = new StCircle(center, radius);
        circleList.Add(circle);
    }

    private void DrawCircle(Vector3 circleCenter, float circleRadius)
	{
		// Steps 0.01 rad up to 2π, about 629 samples; the first sample is stored and joined to the
		// last after the loop to close the ring.
		float stepAngle = 0.01f;
		Gizmos.color = Color.red;
		Vector3 prevPoint = Vector3.zero;
		Vector3 firstPoint = Vector3.zero;
		float angle = 0f;
		while (angle < 6.28318548f)
		{
			float x = circleRadius * Mathf.Cos(angle);
			float z = circleRadius * Mathf.Sin(angle);
			Vector3 point = new Vector3(circleCenter.x + x, circleCenter.y + 1f, circleCenter.z + z);
			if (angle == 0f)
			{
				firstPoint = point;
			}
			else
			{
				Gizmos.DrawLine(prevPoint, point);
			}
			prevPoint = point;
			angle += stepAngle;
		}
		Gizmos.DrawLine(firstPoint, prevPoint);
	}

    public static void SetRectangleParam(Vector3 center, float width, float height, Vector3 forward)
    {
        StRectangle rectangle = new StRectangle(center, width, height, forward);
        rectangleList.Add(rectangle);
    }
      
    private void DrawRectangle(Vector3 rectCenter, float rectWidth, float rectHight, Vector3 rectForward)
    {
        Gizmos.color = Color.red;
        Vector3 pos1 = (rectForward * rectHight / 2f) + rectCenter;
        Vector3 pos2 = (-rectForward * rectHight / 2f) + rectCenter;

        // Forward turned 90° about Y gives the width axis. Example: at the origin with forward
        // (0,0,1), width 2 and height 4, the corners are (-1,0,-2), (-1,0,2), (1,0,2) and
        // (1,0,-2).
        Vector3 dir = new Vector3();
        dir.x = -rectForward.z;
        dir.z = rectForward.x;

        Vector3[] posArr = new Vector3[4];
        posArr[0] = pos2 + (dir * rectWidth / 2f);
        posArr[1] = pos1 + (dir * rectWidth / 2f);
        posArr[2] = pos1 - (dir * rectWidth / 2f);
        posArr[3] = pos2 - (dir * rectWidth / 2f);

        Gizmos.DrawLine(posArr[0], posArr[1]);
        Gizmos.DrawLine(posArr[1], posArr[2]);
        Gizmos.DrawLine(posArr[2], posArr[3]);
        Gizmos.DrawLine(posArr[3], posArr[0]);
    }
    
    public static void SetSectorParam(Vector3 center, float angle, float radius, Vector3 fatest)
    {
        StSector sector = new StSector(center, radius, angle, fatest);
        sectorList.Add(sector);
    }
    
    private void DrawSector(Vector3 sectorCenter, float sectorAngle, float sectorRadius, Vector3 sectorFatest)
    {
        float stepAngle = 0.01f;
        Gizmos.color = Color.red;
        // sectorAngle is the full opening in degrees.
        float sectorAngleRad = sectorAngle * Mathf.Deg2Rad;
        float halfAngle = sectorAngleRad / 2f;
        // Starting at the center makes the first segment the wedge's starting radius whenever the
        // first sampled angle is not exactly 0.
        Vector3 prevPoint = sectorCenter;
        Vector3 firstPoint = Vector3.zero;
        int signX = 1;
        int signZ = 1;

        // signX and signZ mirror the frame into sectorFatest's quadrant, so tanNum below is the
        // direction's angle from the mirrored X axis, within 0 to π/2.
        if(sectorCenter.x >= sectorFatest.x && sectorCenter.z <= sectorFatest.z)
        {
            signX = -1;
            signZ = 1;
        }
        else if(sectorCenter.x <= sectorFatest.x && sectorCenter.z <= sectorFatest.z)
        {
            signX = 1;
            signZ = 1;
        }
        else if(sectorCenter.x <= sectorFatest.x && sectorCenter.z >= sectorFatest.z)
        {
            signX = 1;
            signZ = -1;
        }
        else if(sectorCenter.x >= sectorFatest.x && sectorCenter.z >= sectorFatest.z)
        {
            signX = -1;
            signZ = -1;
        }

        float distX =  Mathf.Abs(sectorCenter.x - sectorFatest.x);
        float distZ =  Mathf.Abs(sectorCenter.z - sectorFatest.z);
        float tanNum = Mathf.Atan2(distZ, distX);

        float belowZeroSpan = 0;
        float arcEnd = 0;
        float arcStart = 0;

        // When the wedge lies wholly above the mirrored X axis, X is flipped again and the arc is
        // centred on π − tanNum, which points back at sectorFatest. Example: fatest (1,0,1) from
        // the origin, angle 60, radius 1: tanNum 0.785 > 0.524, the arc runs 1.833 to 2.880 rad,
        // and its midpoint gives x = 0.707, z = 0.707.
        if(tanNum > halfAngle)
        {
            signX = -signX;
            belowZeroSpan = 0;
            arcStart = Mathf.PI - tanNum - halfAngle;
            arcEnd = Mathf.PI - tanNum + halfAngle;
        }
        else
        {
            // When the wedge straddles the axis, the first loop draws −belowZeroSpan to 0 and the
            // second draws 0 to tanNum + halfAngle. Example: fatest (1,0,0), angle 90 gives −0.785
            // to 0 and 0 to 0.785, which is ±45° around +X.
            arcStart = 0;
            belowZeroSpan = halfAngle - tanNum;
            arcEnd = sectorAngleRad - belowZeroSpan;
        }

        for(float angle = -belowZeroSpan; angle < 0; angle += stepAngle)
        {
            float x = sectorRadius * Mathf.Cos(angle);
            float z = sectorRadius * Mathf.Sin(angle);
            Vector3 point = new Vector3(sectorCenter.x + x * signX, sectorCenter.y + drawHeight, sectorCenter.z + z * signZ);
            if(angle == 0)
            {
                firstPoint = point;
            }
            else
            {
                Gizmos.DrawLine(prevPoint, point);
            }
            prevPoint = point;
        }

        for(float angle = arcStart; angle < arcEnd; angle += stepAngle)
        {
            float x = sectorRadius * Mathf.Cos(angle);
            float z = sectorRadius * Mathf.Sin(angle);
            Vector3 point = new Vector3(sectorCenter.x + x * signX, sectorCenter.y + drawHeight, sectorCenter.z + z * signZ);
            if(angle == 0)
            {
                firstPoint = point;
            }
            else
            {
                Gizmos.DrawLine(prevPoint, point);
            }
            prevPoint = point;
        }
        // Closes the wedge with the ending radius.
        Gizmos.DrawLine(sectorCenter, prevPoint);
    }

    private void OnDrawGizmos()
    {
		if(isOpenDebug == false)
		{
			return;
		}

		// Restored at the end because each Draw method sets the color to red.
		Color oldCol = Gizmos.color;
        for (int index = 0; index < circleList.Count;index++)
        {
            var circle = circleList[index];
            // The struct copy must be written back; this 0.01 mark is what lets Update start aging
            // the shape.
            if(circle.lifeTime < 0.01f)
            {
                circle.lifeTime = 0.01f;
                circleList[index] = circle;
            }
            DrawCircle(circle.center, circle.radius);
        }

        for (int index = 0; index < rectangleList.Count; index++)
        {
            var rect = rectangleList[index];
            if (rect.lifeTime < 0.01f)
            {
                rect.lifeTime = 0.01f;
                rectangleList[index] = rect;
            }
            DrawRectangle(rect.center, rect.width, rect.hight, rect.forward);
        }
    
        for (int index = 0; index < sectorList.Count;index++)
        {
            var sector = sectorList[index];
            if(sector.lifeTime < 0.01f)
            {
                sector.lifeTime = 0.01f;
                sectorList[index] = sector;
            }
            DrawSector(sector.center, sector.angle, sector.radius, sector.fatest);
        }
		Gizmos.color = oldCol;
    }

    private void Update()
    {
        // Aging runs about once a second, adding the whole accumulated interval as subTime.
        lastCheckTime += Time.deltaTime;
        if (lastCheckTime < 1f)
        {
            return;
        }
        else
        {
            float subTime =  lastCheckTime;
            lastCheckTime = 0f;

            // Iterates backward, so RemoveAt never shifts an element that has not been visited
            // yet.
            for(int index = circleList.Count - 1; index >= 0; index--)
            {
                var circle = circleList[index];
                // Undrawn shapes are skipped and never expire; a drawn one, starting at 0.01,
                // passes 5 after about five one-second passes and is then removed.
                if(circle.lifeTime < 0.01f)
                {
                    continue;
                }
                circle.lifeTime += subTime;
                if(circle.lifeTime > 5f)
                {
                    circleList.RemoveAt(index);
                }
                else
                {
                    circleList[index] = circle;
                }
            }
        
            for (int index = rectangleList.Count - 1; index >= 0; index--)
            {
                var rect = rectangleList[index];
                if (rect.lifeTime < 0.01f)
                {
                    continue;
                }
                rect.lifeTime += subTime;
                if (rect.lifeTime > 5f)
                {
                    rectangleList.RemoveAt(index);
                }
                else
                {
					rectangleList[index] = rect;
				}
            }
            
            for(int index = sectorList.Count - 1; index >= 0; index--)
            {
                var sector = sectorList[index];
                if (sector.lifeTime < 0.01f)
                {
                    continue;
                }
                sector.lifeTime += subTime;
                if(sector.lifeTime > 5f)
                {
                    sectorList.RemoveAt(index);
                }
                else
                {
                    sectorList[index] = sector;
                }
            }
        }
    }
}
