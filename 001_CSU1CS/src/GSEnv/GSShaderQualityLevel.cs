namespace GSEnv
{
    /// <summary>
    /// Shader quality, best first.
    /// </summary>
    public enum GSShaderQualityLevel
    {
        Ultimate,
        High,
        Medium,
        Low,
    }
}
