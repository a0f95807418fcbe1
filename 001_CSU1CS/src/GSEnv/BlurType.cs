namespace GSEnv
{
    /// <summary>
    /// Shadow map blur. The values are the pass indices of GSBlur.shader (pass 0 is the Gaussian
    /// pass); None has no pass.
    /// </summary>
    public enum BlurType
    {
        Gaussian = 0,
        BoxBlur4Tap = 1,
        BoxBlur13Tap = 2,
        None = 3,
    }
}
