/// <summary>
/// Animation state ids of BGCUAnimStateCtrl; CAS_STILL is the state a dead unit stays in.
/// </summary>
public enum BGCAnimState
{
    CAS_STILL = 4,
}
