// Stand-in for the Unity engine's PlayerPrefs: ints and strings kept in one file whose path the
// host sets (none: in memory only), so a saved game outlives a run, as on a phone.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string path;

        internal static void Open(string file)
        {
            values.Clear();
            path = file;
            if (path == null || !File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t', 3);
                if (parts.Length < 3) continue;
                if (parts[1] == "int") values[parts[0]] = int.Parse(parts[2]);
                else values[parts[0]] = parts[2];
            }
        }

        /// <summary>Every saved key with its value, in key order.</summary>
        public static SortedDictionary<string, object> All { get { return new SortedDictionary<string, object>(values); } }

        public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        static void Set(string key, object value)
        {
            if (values.TryGetValue(key, out object old) && old.Equals(value)) return;
            values[key] = value;
            if (path == null) return;
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, object> pair in values)
                text.Append(pair.Key).Append('\t').Append(pair.Value is int ? "int" : "string").Append('\t').Append(pair.Value).Append('\n');
            File.WriteAllText(path, text.ToString());
        }
    }
}
