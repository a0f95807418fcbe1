using System;
using System.IO;

/// <summary>
/// The start-up flow before Lua: reads the local version and channel and, when the files are in
/// place, reports the game ready. Nothing is downloaded or extracted here, so Start completes at
/// once. version.txt beside the assemblies holds "major.minor.patch.build" and, optionally, the
/// channel on its second line.
/// </summary>
public class WELLANOGameInit
{
    public const string VersionFile = "version.txt";
    public const string DefaultVersion = "1.0.0.0";
    public const string DefaultChannel = "default";

    bool mInitDone = false;
    string mVersionString = DefaultVersion;
    string mChannel = DefaultChannel;
    int[] mVersion = new int[4];

    public void Start()
    {
        WELLANOLog.LogImpt("WELLANOGameInit Start");
        string path = Path.Combine(AppContext.BaseDirectory, VersionFile);
        string[] lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        mVersionString = lines.Length > 0 && lines[0].Trim().Length > 0 ? lines[0].Trim() : DefaultVersion;
        mChannel = lines.Length > 1 && lines[1].Trim().Length > 0 ? lines[1].Trim() : DefaultChannel;

        string[] parts = mVersionString.Split('.');
        for (int i = 0; i < mVersion.Length; i++)
        {
            mVersion[i] = i < parts.Length ? int.Parse(parts[i]) : 0;
        }
        mInitDone = true;
        WELLANOLog.LogImpt("WELLANOGameInit done, version " + mVersionString + " channel " + mChannel);
    }

    public bool IsGameInitDone()
    {
        return mInitDone;
    }

    // 16 bits per part: major, minor, patch, build.
    public UInt64 GetGameVersion()
    {
        return ((UInt64)mVersion[0] << 48) | ((UInt64)mVersion[1] << 32) | ((UInt64)mVersion[2] << 16) | (UInt64)mVersion[3];
    }

    // The server compares major, minor and patch as one number, three digits each.
    public int GetGameVersionForServer()
    {
        return mVersion[0] * 1000000 + mVersion[1] * 1000 + mVersion[2];
    }

    public string GetGameVersionString()
    {
        return mVersionString;
    }

    public string GetGameChannel()
    {
        return mChannel;
    }

    public void OnGameRestart()
    {
        mInitDone = false;
    }
}
