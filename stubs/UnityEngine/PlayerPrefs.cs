// Stand-in for the Unity engine's PlayerPrefs: kept in a text file (PlayerPrefs.txt in the working
// folder, or the path in PLAYERPREFS), read on first use and written by Save.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS") is string path && path != "" ? path : "PlayerPrefs.txt";

        /// <summary>One key a line: type letter, key and value, tab-separated.</summary>
        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(Path))
                    foreach (var line in File.ReadAllLines(Path))
                    {
                        var parts = line.Split('\t', 3);
                        if (parts.Length < 3) continue;
                        values[parts[1]] = parts[0] == "i" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
                            : parts[0] == "f" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
                    }
                return values;
            }
        }

        static T Get<T>(string key, T missing) => Values.TryGetValue(key, out var value) && value is T t ? t : missing;

        public static int GetInt(string key) => Get(key, 0);
        public static float GetFloat(string key) => Get(key, 0f);
        public static string GetString(string key) => Get(key, "");
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value;

        /// <summary>
        /// Unity's DeleteAll removes the keys from its store; here only the loaded table is
        /// emptied, and the file keeps the old keys until Save rewrites it.
        /// </summary>
        public static void DeleteAll() => values = new Dictionary<string, object>();

        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in Values)
            {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                lines.Add(type + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(Path, lines);
        }
    }
}
