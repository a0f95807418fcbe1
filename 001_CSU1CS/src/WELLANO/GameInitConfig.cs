/*
 * Holds start settings read from a text file of key=value lines: AuthEnv, AuthTag and the HTTP
 * base URL nested in wellanoConf. LoadConfig picks the file, returns early when it is absent, and
 * otherwise sets each known key it meets. Fields keep their current values for keys the file
 * lacks.
 */
using System;
using System.IO;

namespace WELLANO
{
    /// <summary>
    /// The game's start configuration: auth environment and tag, and the Wellano service config
    /// handed to Lua. LoadConfig reads "key=value" lines; a missing file keeps the defaults.
    /// </summary>
    public class GameInitConfig
    {
        public const string DefaultConfigFile = "GameInitConfig.txt";

        public class WellanoConf
        {
            public class HttpConf
            {
                public string baseurl = string.Empty;
            }

            public HttpConf http = new HttpConf();
        }

        public WellanoConf wellanoConf = new WellanoConf();
        public string AuthEnv = string.Empty;
        public string AuthTag = string.Empty;

        // An empty path reads GameInitConfig.txt beside the game's assemblies.
        public void LoadConfig(string path)
        {
            // Both null and an empty string fall back to the default file name under
            // AppContext.BaseDirectory.
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(AppContext.BaseDirectory, DefaultConfigFile);
            }
            if (!File.Exists(path))
            {
                WELLANOLog.LogImpt("GameInitConfig: no " + path + ", defaults used");
                // Returns before the loaded log line, and every field keeps its previous value.
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                // A result of -1 means the line has no '=', and 0 means the key would be empty, so
                // both lines are skipped. The '#' test is made on the untrimmed line, so "
                // #AuthEnv=x" is still read as a setting.
                if (eq <= 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string key = line.Substring(0, eq).Trim();
                // Only the first '=' splits the line, so "AuthTag=a=b" sets AuthTag to "a=b".
                // Spaces around the key and the value are trimmed.
                string value = line.Substring(eq + 1).Trim();
                // Key matching is case-sensitive, and unknown keys are ignored. When a key
                // repeats, the last line wins.
                switch (key)
                {
                    case "AuthEnv":
                        AuthEnv = value;
                        break;
                    case "AuthTag":
                        AuthTag = value;
                        break;
                    case "baseurl":
                        wellanoConf.http.baseurl = value;
                        break;
                }
            }
            WELLANOLog.LogImpt("GameInitConfig: loaded " + path);
        }
    }
}
