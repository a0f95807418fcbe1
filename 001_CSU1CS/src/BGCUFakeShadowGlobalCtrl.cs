using UnityEngine;

/// <summary>
/// Scene settings of the fake (decal) unit shadows: direction, size, stretch and centre offset.
/// </summary>
public class BGCUFakeShadowGlobalCtrl : MonoBehaviour
{
    public float GlobalAngle = 0f;
    public float SizeScale = 1f;
    public float LengthScale = 1f;
    public Vector2 CenterOffset = Vector2.zero;
}
