/// <summary>
/// physics_type of a unit row.
/// </summary>
public enum BGCUPhysicsType
{
    None = 0,
    Collider = 1,
    CharacterController = 2,
}
