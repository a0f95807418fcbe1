/// <summary>
/// Animation priorities of BGCUAnimStateCtrl bindings.
/// </summary>
public enum BGCLayerMask
{
    ALM_COMMON_TRIG = 9,
}
