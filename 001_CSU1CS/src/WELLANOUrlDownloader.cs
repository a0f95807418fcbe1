/// <summary>
/// Downloads files over HTTP for the update flow. No downloads run here: Init and OnGameRestart only
/// reset the count of running downloads.
/// </summary>
public static class WELLANOUrlDownloader
{
    public static int s_runningCount = 0;

    public static void Init()
    {
        s_runningCount = 0;
    }

    public static void OnGameRestart()
    {
        s_runningCount = 0;
    }
}
