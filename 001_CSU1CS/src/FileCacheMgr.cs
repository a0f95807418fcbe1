using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Local cache of downloaded files: each url is recorded with the file name it was saved under
/// (in the cache folder), its size and when it was last recorded; the index is kept in the
/// folder's index file. Files not recorded for maxCacheDays are old.
/// </summary>
public static class FileCacheMgr
{
    public static int maxCacheDays = 7;

    const string IndexFileName = "cache_index.txt";

    class FileInfoItem
    {
        public string url;
        public string name;
        public long size;
        public DateTime time;
    }

    static Dictionary<string, FileInfoItem> s_byUrl = new Dictionary<string, FileInfoItem>();
    static bool s_inited = false;

    public static string GetCachePath()
    {
        return Path.Combine(Application.persistentDataPath, "filecache");
    }

    static string IndexPath
    {
        get { return Path.Combine(GetCachePath(), IndexFileName); }
    }

    public static void Init()
    {
        s_byUrl.Clear();
        Directory.CreateDirectory(GetCachePath());
        if (File.Exists(IndexPath))
        {
            foreach (string line in File.ReadAllLines(IndexPath))
            {
                string[] parts = line.Split('\t');
                if (parts.Length < 4)
                {
                    continue;
                }
                FileInfoItem item = new FileInfoItem();
                item.url = parts[0];
                item.name = parts[1];
                long.TryParse(parts[2], out item.size);
                long ticks;
                long.TryParse(parts[3], out ticks);
                item.time = new DateTime(ticks, DateTimeKind.Utc);
                s_byUrl[item.url] = item;
            }
        }
        s_inited = true;
    }

    static void CheckInit()
    {
        if (!s_inited)
        {
            Init();
        }
    }

    static void SaveIndex()
    {
        List<string> lines = new List<string>();
        foreach (FileInfoItem item in s_byUrl.Values)
        {
            lines.Add(item.url + "\t" + item.name + "\t" + item.size + "\t" + item.time.Ticks);
        }
        Directory.CreateDirectory(GetCachePath());
        File.WriteAllLines(IndexPath, lines.ToArray());
    }

    static FileInfoItem FindByName(string name)
    {
        foreach (FileInfoItem item in s_byUrl.Values)
        {
            if (item.name == name)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// A file is cached when it is recorded and on disk with the recorded size.
    /// </summary>
    public static bool IsLocalCached(string name)
    {
        CheckInit();
        FileInfoItem item = FindByName(name);
        if (item == null)
        {
            return false;
        }
        FileInfo info = new FileInfo(Path.Combine(GetCachePath(), item.name));
        return info.Exists && info.Length == item.size;
    }

    public static void RecordFileInfo(string url, string name, long size)
    {
        CheckInit();
        FileInfoItem item = new FileInfoItem();
        item.url = url;
        item.name = name;
        item.size = size;
        item.time = DateTime.UtcNow;
        s_byUrl[url] = item;
        SaveIndex();
    }

    /// <summary>
    /// Local path of the file saved for url, or null when it is not cached.
    /// </summary>
    public static string GetFilePathByUrl(string url)
    {
        CheckInit();
        FileInfoItem item;
        if (url == null || !s_byUrl.TryGetValue(url, out item) || !IsLocalCached(item.name))
        {
            return null;
        }
        return Path.Combine(GetCachePath(), item.name);
    }

    public static string GetFilePathByName(string name)
    {
        if (!IsLocalCached(name))
        {
            return null;
        }
        return Path.Combine(GetCachePath(), name);
    }

    /// <summary>
    /// Deletes the files not recorded for maxCacheDays; true when any was deleted.
    /// </summary>
    public static bool ClearOldCache()
    {
        CheckInit();
        DateTime limit = DateTime.UtcNow.AddDays(-maxCacheDays);
        List<string> old = new List<string>();
        foreach (FileInfoItem item in s_byUrl.Values)
        {
            if (item.time < limit)
            {
                old.Add(item.url);
            }
        }
        for (int i = 0; i < old.Count; ++i)
        {
            File.Delete(Path.Combine(GetCachePath(), s_byUrl[old[i]].name));
            s_byUrl.Remove(old[i]);
        }
        if (old.Count > 0)
        {
            SaveIndex();
        }
        return old.Count > 0;
    }

    public static bool ClearAllCache()
    {
        CheckInit();
        bool any = s_byUrl.Count > 0;
        foreach (FileInfoItem item in s_byUrl.Values)
        {
            File.Delete(Path.Combine(GetCachePath(), item.name));
        }
        s_byUrl.Clear();
        SaveIndex();
        return any;
    }

    public static void OnGameRestart()
    {
        s_inited = false;
        s_byUrl.Clear();
    }
}
