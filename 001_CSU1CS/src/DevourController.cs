/// <summary>
/// Devour part of a unit (function_comp Devour). It keeps no state of its own, so a reused unit
/// has nothing to reset.
/// </summary>
public class DevourController : BGCUCompElement
{
    public DevourController(BGCUCompCache compCache) : base(compCache) {}

    public void OnReset()
    {
    }
}
