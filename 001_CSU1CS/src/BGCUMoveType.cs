/// <summary>
/// move_type of a unit row.
/// </summary>
public enum BGCUMoveType
{
    GroundCharacterController = 1,
}
