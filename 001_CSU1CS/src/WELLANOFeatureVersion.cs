using System.Collections.Generic;

/// <summary>
/// The program's feature switches by name (FeatureVersionDefs), read by the Lua side: Get gives the
/// version set for a feature, 0 when it is not there.
/// </summary>
public static class WELLANOFeatureVersion
{
    static Dictionary<string, int> s_versions = new Dictionary<string, int>();

    public static void Set(string feature, int version)
    {
        s_versions[feature] = version;
    }

    public static int Get(string feature)
    {
        int version;
        return s_versions.TryGetValue(feature, out version) ? version : 0;
    }
}
