/// <summary>
/// Manages texts drawn on their own canvases. None outlive a restart, so there is nothing to clear.
/// </summary>
public static class SeperateCanvasTextMgr
{
    public static void OnGameRestart()
    {
    }
}
