/*
 * Gives subclasses a JSON round trip through Unity's JsonUtility. ExportToFile writes the
 * instance's serializable fields as indented JSON and replaces any existing file. ImportFromFile
 * logs read or parse failures and returns default(T). ImportFromFileOrCreate turns a null result
 * into a new T. Clone serializes and deserializes in memory, and T may be any type whose fields
 * match by name.
 */
using System;
using System.IO;

using UnityEngine;

public class SerializableData
{
    public void ExportToFile(string filePath)
    {
        if (!Directory.Exists(filePath))
        {
            using (File.Create(filePath))
            {
            }
        }

        using (FileStream fs = File.Open(filePath, FileMode.Create))
        {
            using (StreamWriter sw = new StreamWriter(fs))
            {
                string json = JsonUtility.ToJson(this, true);
                sw.Write(json);
            }
        }
    }

    public static T ImportFromFileOrCreate<T>(string filePath)
        where T : new()
    {
        // For a value-type T the result is never null, so the fallback to new T only applies to
        // reference types.
        T ret = ImportFromFile<T>(filePath);
        if (ret == null)
        {
            ret = new T();
        }

        return ret;
    }

    public static T ImportFromFile<T>(string filePath)
    {
        if (string.IsNullOrEmpty(filePath))
            return default(T);

        T ret = default(T);

        // Open the stream and read it back.
        try
        {
            using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                using (StreamReader sw = new StreamReader(fs))
                {
                    ret = JsonUtility.FromJson<T>(sw.ReadToEnd());
                }
            }
        }
        catch (Exception e)
        {
            // The exception is logged and swallowed, so callers see only the default(T) result.
            WELLANOLog.LogErr("Read data fail.\n" + e.ToString());
        }

        return ret;
    }

    public T Clone<T>()
    {
        var json = JsonUtility.ToJson(this);
        var cloneData = JsonUtility.FromJson<T>(json);
        return cloneData;
    }
}
