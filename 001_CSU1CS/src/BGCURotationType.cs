/// <summary>
/// turn_type of a unit row; an int value both ways, as BGCUMovementController.rotationType and
/// BGCUTurretController.SetTurnType take it.
/// </summary>
public struct BGCURotationType
{
    public static readonly BGCURotationType Character = new BGCURotationType(1);
    public static readonly BGCURotationType JointTurret = new BGCURotationType(2);
    public static readonly BGCURotationType All = new BGCURotationType(3);
    public static readonly BGCURotationType Directly = new BGCURotationType(5);

    int value;

    BGCURotationType(int _value)
    {
        value = _value;
    }

    public static implicit operator int(BGCURotationType type)
    {
        return type.value;
    }

    public static explicit operator BGCURotationType(int value)
    {
        return new BGCURotationType(value);
    }
}
