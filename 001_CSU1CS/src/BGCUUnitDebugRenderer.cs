/*
 * Draws editor gizmo circles around a unit for its radius, block radius and visual radius, read
 * from the data controller found in Start.
 */
using UnityEngine;

public class BGCUUnitDebugRenderer : WELLANOMonoBehaviour
{
    BGCUDataController dataCtrl;

    private void Start()
    {
        BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gameObject);
        if (compCache != null)
        {
            dataCtrl = compCache.CDataController;
        }
    }

    /// <summary>
    /// Approximates the circle with short segments every 0.01 radians, about 629 of them, on the
    /// horizontal plane one unit above the unit. It then closes the gap between the last point and
    /// the first.
    /// </summary>
    void drawRound(float radius, Color color)
    {
        float step = 0.01f;
        Gizmos.color = color;
        Vector3 lastVec = Vector3.zero;
        Vector3 startVec = Vector3.zero;
        Vector3 pos = transform.position;
        for (float angle = 0; angle < 2 * Mathf.PI; angle += step)
        {
            float x = radius * Mathf.Cos(angle);
            float z = radius * Mathf.Sin(angle);
            Vector3 curVec = new Vector3(pos.x + x, pos.y + 1f, pos.z + z);
            if (angle == 0f)
            {
                startVec = curVec;
            }
            else
            {
                Gizmos.DrawLine(lastVec, curVec);
            }
            lastVec = curVec;
        }
        Gizmos.DrawLine(startVec, lastVec);
    }

    void OnDrawGizmos()
    {
        // Nothing is drawn until Start has found a data controller.
        if (dataCtrl != null)
        {
            Color saveColor = Gizmos.color;
            drawRound(dataCtrl.radius, Color.red);
            drawRound(dataCtrl.blockRadius, Color.green);
            drawRound(dataCtrl.visualRadius, Color.blue);

            Gizmos.color = saveColor;
        }
    }
}
