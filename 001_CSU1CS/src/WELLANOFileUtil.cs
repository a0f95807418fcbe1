using System;
using System.IO;

/// <summary>
/// File path helpers. Relative game files are found beside the game's assemblies.
/// </summary>
public static class WELLANOFileUtil
{
    public static string CombinePath(string path, string file)
    {
        return Path.Combine(path, file);
    }

    public static string GetFileAbsPath(string file)
    {
        return Path.Combine(AppContext.BaseDirectory, file);
    }

    public static bool IsFileExist(string path)
    {
        return File.Exists(path);
    }
}
