// Stand-in for Unity's PlayerPrefs: typed values per key, kept in one file (path from UNITY_PLAYERPREFS, else under the user's home).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values;

        /// <summary>The file the values are saved to.</summary>
        public static string FilePath =>
            Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") is { Length: > 0 } path ? path :
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity-standin", "playerprefs.txt");

        private static Dictionary<string, object> Values => values ??= Load();

        /// <summary>Drops what is held in memory and reads the saved file again, as a new run of the game would.</summary>
        public static void Reload() => values = null;

        private static Dictionary<string, object> Load()
        {
            var loaded = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return loaded;
            foreach (var line in File.ReadAllLines(FilePath))
            {
                var parts = line.Split('\t');
                if (parts.Length != 3) continue;
                var key = Uri.UnescapeDataString(parts[1]);
                var text = Uri.UnescapeDataString(parts[2]);
                loaded[key] = parts[0] switch
                {
                    "int" => int.Parse(text, CultureInfo.InvariantCulture),
                    "float" => float.Parse(text, CultureInfo.InvariantCulture),
                    _ => text,
                };
            }
            return loaded;
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            var lines = new List<string>();
            foreach (var pair in Values)
            {
                string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                var text = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                lines.Add(type + "\t" + Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(text));
            }
            File.WriteAllLines(FilePath, lines);
        }

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value;

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void DeleteAll() => Values.Clear();
    }
}
