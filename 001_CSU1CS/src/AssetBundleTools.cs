/// <summary>
/// Asset bundle checks for the GM tools.
/// </summary>
public static class AssetBundleTools
{
    /// <summary>
    /// Logs whether bundleA was loaded as a user of bundleB (bundleA references bundleB's assets).
    /// </summary>
    public static void GetRefrencedAssetBetweenBundle(string bundleA, string bundleB)
    {
        string depby = BGAssetBundleManager.Instance.GetAssetDependenceBy(bundleB);
        bool referenced = System.Array.IndexOf(depby.Split(','), bundleA) >= 0;
        WELLANOLog.LogInfo(bundleA + (referenced ? " references " : " does not reference ") + bundleB + " (used by: " + depby + ")");
    }
}
