using UnityEngine;

/// <summary>
/// Fog-of-war part of an own unit: the (min, max) range it reveals around itself.
/// </summary>
public class BGCUFOWRevealer : BGCUCompElement
{
    public Vector2 range = Vector2.zero;

    public BGCUFOWRevealer(BGCUCompCache compCache) : base(compCache) {}

    /// <summary>
    /// The fog system (FOWSystem) takes no revealers, so there is nothing to move with the unit.
    /// </summary>
    public void OnLateUpdate()
    {
    }
}
