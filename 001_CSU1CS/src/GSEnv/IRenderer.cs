namespace GSEnv
{
    /// <summary>
    /// A renderer that culls with the scene's detector.
    /// </summary>
    public interface IRenderer
    {
        void RefreshDetector(IDetector detector);
    }
}
