// Stand-in for the Unity engine: PlayerPrefs, kept in a file outside the repository so that
// settings and progress survive a restart. PLAYERPREFS_FILE names another file.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string path;

        static PlayerPrefs()
        {
            Load();
        }

        internal static void Load()
        {
            path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "playerprefs");
            }
            values.Clear();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split('\t', 2);
                    values[parts[0]] = parts[1];
                }
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out string value) && value.StartsWith("i") ? int.Parse(value.Substring(1)) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "i" + value);
        }

        public static string GetString(string key, string defaultValue)
        {
            return values.TryGetValue(key, out string value) && value.StartsWith("s") ? value.Substring(1) : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, "s" + value);
        }

        /// <summary>
        /// Writes every value through to the file, one "key TAB type-letter value" line each.
        /// </summary>
        static void Set(string key, string value)
        {
            // Unity keeps a set value in memory until Save or quit, whereas this stub rewrites the
            // whole file on every Set.
            values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
            {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(path, lines);
        }
    }
}
