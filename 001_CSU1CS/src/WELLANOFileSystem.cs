using System.IO;

/// <summary>
/// Path helpers of the game's file layout.
/// </summary>
public class WELLANOFileSystem
{
    // "Prefab/Unit/u_tank.prefab" -> "u_tank": resource caches key on the bare name.
    public string GetFileName(string path)
    {
        return Path.GetFileNameWithoutExtension(path);
    }
}
