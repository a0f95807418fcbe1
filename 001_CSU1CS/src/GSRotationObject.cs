/*
 * Spins a transform each frame by speed in degrees per second times Time.deltaTime, about local or
 * world axes according to useLocalAxis.
 */
using UnityEngine;

public class GSRotationObject : WELLANOMonoBehaviour
{
    public bool useLocalAxis = false;
    public Transform _transform;    // 要转动的 Transform， 如果没赋值，则默认值为当前脚本挂载的 transform
    public Vector3 speed = new Vector3(0, 1, 0);  // 转动的速度，单位为 度/秒


    /// <summary>
    /// Falls back to this object's transform on each enable when none is assigned.
    /// </summary>
    private void OnEnable()
    {
        if (_transform == null)
        {
            _transform = transform;
        }
    }

    private void Update()
    {
        if (useLocalAxis)
        {
            _transform.Rotate(speed * Time.deltaTime, Space.Self);
        }
        else
        {
            _transform.Rotate(speed * Time.deltaTime, Space.World);
        }
    }
}
