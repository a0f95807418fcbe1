/*
 * Draws a red gizmo line between a start point and a target point that other code sets; both start
 * at the origin.
 */
using UnityEngine;

public class LineGizmosHelper : MonoBehaviour 
{
    Vector3 targetPos = Vector3.zero;
    Vector3 startPos = Vector3.zero;
    
	// Use this for initialization
	void Start () 
    {
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawLine(startPos, targetPos);
    }

    public void SetLineStart(Vector3 _startPos)
    {
        startPos = _startPos;
    }

    public void SetLineTarget(Vector3 _targetPos)
    {
        targetPos = _targetPos;
    }
}
