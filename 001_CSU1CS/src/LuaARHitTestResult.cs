using UnityEngine;

/// <summary>
/// An AR hit test result handed to Lua: the hit pose and its matrix.
/// </summary>
public class LuaARHitTestResult
{
    public Vector3 position;
    public Quaternion rotation;
    public Matrix4x4 matrix;
}
