using UnityEngine;

/// <summary>
/// Asset holding the height curve of a jump over normalized time (JumpHeightCurve.exportPath).
/// Without a curve in the asset, the jump rises to 1 at half time and lands at the end.
/// </summary>
public class JumpHeightCurveObj : ScriptableObject
{
    public AnimationCurve curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1f), new Keyframe(1f, 0f));
}
