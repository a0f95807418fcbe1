/// <summary>
/// GM switch of the fast-decal spawner (stopRendering turns its drawing off).
/// </summary>
public static class BGCUFastDecalSpawner
{
    public static bool stopRendering = false;
}
