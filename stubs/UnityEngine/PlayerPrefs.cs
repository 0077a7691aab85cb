/*
 * Stand-in for Unity's PlayerPrefs: ints and floats by key, kept in the file PlayerPrefs.txt in the
 * working directory (a line "key<TAB>int|float<TAB>value" each), so progress lasts between runs.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FileName))
                    foreach (string[] f in File.ReadAllLines(FileName).Select(l => l.Split('\t')).Where(f => f.Length == 3))
                        values[f[0]] = f[1] == "int" ? int.Parse(f[2], CultureInfo.InvariantCulture) : (object)float.Parse(f[2], CultureInfo.InvariantCulture);
                return values;
            }
        }

        /// <summary>
        /// Every set rewrites the whole file at once, while Unity keeps changes in memory until
        /// PlayerPrefs.Save or a normal quit writes them to disk.
        /// </summary>
        static void Set(string key, object value)
        {
            Values[key] = value;
            File.WriteAllLines(FileName, values.Select(kv =>
                kv.Key + "\t" + (kv.Value is int ? "int" : "float") + "\t" + ((System.IFormattable)kv.Value).ToString(null, CultureInfo.InvariantCulture)));
        }

        public static int GetInt(string key) => Values.TryGetValue(key, out object v) && v is int i ? i : 0;

        public static void SetInt(string key, int value) => Set(key, value);

        public static float GetFloat(string key) => Values.TryGetValue(key, out object v) && v is float f ? f : 0f;

        public static void SetFloat(string key, float value) => Set(key, value);

        public static void DeleteAll()
        {
            values = new Dictionary<string, object>();
            File.Delete(FileName);
        }
    }
}
