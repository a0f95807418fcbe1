namespace GSEnv
{
    /// <summary>
    /// The load state of an environment item prototype.
    /// </summary>
    public enum PrototypeState
    {
        Idle,
        Loading,
        Show,
        Unload,
    }
}
