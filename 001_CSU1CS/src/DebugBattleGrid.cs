/*
 * Draws a grey editor gizmo grid at height 7 across 0 to 300 on X and Z, with lines every gridSize
 * units, while the component is enabled.
 */
using UnityEngine;

public class DebugBattleGrid : MonoBehaviour 
{
    public float gridSize = 1.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnDrawGizmos()
    {
        if(!enabled)
        {
            return;
        }

        Gizmos.color = Color.grey;
        Vector3 beginPoint = new Vector3();
        Vector3 endPoint = new Vector3();
        // A non-positive step would never advance the loops.
        if(gridSize <= 0)
        {
            return;
        }
        // Example: gridSize 1 gives 300 lines along each axis.
        for(float x = 0.0f; x < 300.0f; x += gridSize)
        {
            beginPoint.Set(x, 7.0f, 0.0f);
            endPoint.Set(x, 7.0f, 300.0f);
            Gizmos.DrawLine(beginPoint, endPoint);
            for(float z = 0.0f; z < 300.0f; z += gridSize)
            {
                beginPoint.Set(0.0f, 7.0f, z);
                endPoint.Set(300.0f, 7.0f, z);
                Gizmos.DrawLine(beginPoint, endPoint);
            }
        }
    }
}
