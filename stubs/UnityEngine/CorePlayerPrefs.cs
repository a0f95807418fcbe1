// Stand-in for UnityEngine.PlayerPrefs: a dictionary kept in a file under persistentDataPath (written by Save and on quit).
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public partial class PlayerPrefs
    {
        internal static Dictionary<string, int> s_Values;

        /// <summary>
        /// Unity keeps PlayerPrefs in a per-platform store (the registry on Windows, a plist on
        /// macOS), not in a text file under persistentDataPath as here.
        /// </summary>
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        // Loaded on first use; one line a key: the value, a tab, then the key.
        static Dictionary<string, int> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, int>();
                if (!File.Exists(FilePath)) return s_Values;
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int tab = line.IndexOf('\t');
                    int value;
                    if (tab > 0 && int.TryParse(line.Substring(0, tab), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                        s_Values[line.Substring(tab + 1)] = value;
                }
                return s_Values;
            }
        }

        public static void SetInt(string key, int value) { Values[key] = value; }

        public static int GetInt(string key, int defaultValue)
        {
            int v;
            return Values.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> pair in Values) lines.Add(pair.Value.ToString(CultureInfo.InvariantCulture) + "\t" + pair.Key);
            File.WriteAllLines(FilePath, lines);
        }
    }
}
