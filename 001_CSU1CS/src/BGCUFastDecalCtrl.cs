/// <summary>
/// GM switch of the fast-decal drawing of units (stopRendering turns it off).
/// </summary>
public static class BGCUFastDecalCtrl
{
    public static bool stopRendering = false;
}
