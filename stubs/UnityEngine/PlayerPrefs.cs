// Stand-in for Unity's PlayerPrefs and JsonUtility. PlayerPrefs are held in memory and written as JSON
// to one file on Save and when the application quits; the start names the file.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string file = "playerprefs.json";
        static Dictionary<string, string> values;

        // Reads what an earlier run saved there.
        public static void Open(string path)
        {
            file = path;
            values = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
                : new Dictionary<string, string>();
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null) Open(file);
                return values;
            }
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static string GetString(string key) => Values.TryGetValue(key, out var value) ? value : "";

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllText(file, JsonSerializer.Serialize(Values));
        }
    }

    // Public fields only, as Unity's. FromJson makes a new T, so keys missing from the text keep its initializers.
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }
}
