/// <summary>
/// States of BGCUAnimStateCtrl that have a bound clip; the numbers its trigger tables set.
/// </summary>
public enum ActionState
{
    STAND = 2,
    RUN = 3,
    DIED = 4,
    SPUDED = 5,
    ATTACK = 6,
    MORPH = 7,
    BIRTH = 10,
}
