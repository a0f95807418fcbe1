using UnityEngine;

/// <summary>
/// Fog-of-war part of an enemy unit: isVisible follows whether the fog hides its position.
/// </summary>
public class BGCUFOWRenderers : BGCUCompElement
{
    public bool isVisible = true;

    public BGCUFOWRenderers(BGCUCompCache compCache) : base(compCache) {}

    public override void OnEnable()
    {
        OnLateUpdate();
    }

    public void OnLateUpdate()
    {
        FOWSystem fow = FOWSystem.instance;
        isVisible = fow == null || !fow.enabled || fow.IsVisible(transform.position);
    }

    public override void OnDisable()
    {
        isVisible = true;
    }
}
