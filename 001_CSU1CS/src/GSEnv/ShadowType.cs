namespace GSEnv
{
    /// <summary>
    /// How the shadow map is captured: plain depth, variance (VSM) or exponential (ESM).
    /// </summary>
    public enum ShadowType
    {
        ShadowMap,
        VSM,
        ESM,
    }
}
