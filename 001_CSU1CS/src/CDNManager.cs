/// <summary>
/// The CDN address list for resource updates. Nothing is downloaded here: Init starts with an empty
/// list, and runs again on each restart.
/// </summary>
public static class CDNManager
{
    public static System.Collections.Generic.List<string> s_cdnUrls = new System.Collections.Generic.List<string>();

    public static void Init()
    {
        s_cdnUrls.Clear();
    }
}
