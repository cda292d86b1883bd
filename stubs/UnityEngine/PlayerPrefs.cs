// Stand-in for Unity's UnityEngine.PlayerPrefs: typed key/value pairs kept in the text file
// playerprefs.txt under Application.persistentDataPath (rewritten on every change).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Loads the file lazily into a dictionary, reloads it whenever the persistent data path
    /// changes, and writes the whole dictionary back as escaped, tab-separated lines.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string loadedPath;

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                string path = FilePath;
                if (values == null || path != loadedPath)
                {
                    Load(path);
                }
                return values;
            }
        }

        internal static void Unload()
        {
            values = null;
            loadedPath = null;
        }

        static void Load(string path)
        {
            values = new Dictionary<string, object>();
            loadedPath = path;
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                {
                    continue;
                }
                string key = Unescape(parts[1]), v = Unescape(parts[2]);
                if (parts[0] == "i")
                {
                    values[key] = int.Parse(v, CultureInfo.InvariantCulture);
                }
                else if (parts[0] == "f")
                {
                    values[key] = float.Parse(v, CultureInfo.InvariantCulture);
                }
                else
                {
                    values[key] = v;
                }
            }
        }

        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
            }
            File.WriteAllText(loadedPath, sb.ToString());
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        static void Set(string key, object value)
        {
            Values[key] = value;
            // Unity keeps changes in memory until Save or application quit, but this stub rewrites
            // the file on each set and on DeleteAll.
            Save();
        }

        static T Get<T>(string key, T defaultValue)
        {
            object v;
            return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
    }
}
