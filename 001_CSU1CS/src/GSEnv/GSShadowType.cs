namespace GSEnv
{
    /// <summary>
    /// A shadow caster that never moves (captured into the cached map) or one that does.
    /// </summary>
    public enum GSShadowType
    {
        Static,
        Dynamic,
    }
}
