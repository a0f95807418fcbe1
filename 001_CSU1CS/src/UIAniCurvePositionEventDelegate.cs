/// <summary>
/// Called when a UI curve animation ends, with the time it ran.
/// </summary>
public delegate void UIAniCurvePositionEventDelegate(float elapsed);
