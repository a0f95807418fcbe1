/// <summary>
/// Events a BGParticleController switches its particle groups on.
/// </summary>
public enum BGParticleEventID
{
    None = 0,
}
