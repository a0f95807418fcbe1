/// <summary>
/// Drives a UI auto test: startTest(testType, frameCount) runs it for frameCount frames, then
/// isFinished is true until endTest.
/// </summary>
public static class UITest
{
    /// <summary>
    /// Set by startTest and reported by endTest.
    /// </summary>
    static int s_testType = 0;
    static int s_frameCount = 0;
    /// <summary>
    /// Counts onUpdate calls from 0 up to s_frameCount and never goes higher.
    /// </summary>
    static int s_frame = 0;
    /// <summary>
    /// Sum of deltaTime over the counted frames only.
    /// </summary>
    static float s_time = 0;
    static bool s_running = false;

    public static void startTest(int testType, int frameCount)
    {
        s_testType = testType;
        s_frameCount = frameCount;
        s_frame = 0;
        s_time = 0;
        s_running = true;
        WELLANOLog.LogImpt("UITest start " + testType + ", " + frameCount + " frames");
    }

    public static void onUpdate(float deltaTime)
    {
        // Updates after the count is reached, or before any startTest, change nothing. With
        // frameCount 3 and five updates, only the first three deltas go into s_time.
        if (s_running && s_frame < s_frameCount)
        {
            s_frame++;
            s_time += deltaTime;
        }
    }

    public static bool isFinished()
    {
        // A frameCount of 0 or below finishes at once. After endTest this is false even though
        // s_frame reached the count.
        return s_running && s_frame >= s_frameCount;
    }

    public static void endTest()
    {
        WELLANOLog.LogImpt("UITest end " + s_testType + ", " + s_frame + " frames in " + s_time + "s");
        // The counters are kept for reading until the next startTest resets them.
        s_running = false;
    }
}
