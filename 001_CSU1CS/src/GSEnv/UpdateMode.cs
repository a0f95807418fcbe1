namespace GSEnv
{
    /// <summary>
    /// When the shadow map is captured again: every frame, on a timer, when the view leaves the
    /// captured bounds, or on either of the last two.
    /// </summary>
    public enum UpdateMode
    {
        EveryFrame,
        Timer,
        Bounds,
        TimerOrBounds,
    }
}
