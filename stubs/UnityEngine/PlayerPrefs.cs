// Stand-in for UnityEngine.PlayerPrefs: the preferences are kept in PlayerPrefs.json under
// Application.persistentDataPath, read and written at each call.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        class Stored
        {
            public Dictionary<string, int> ints = new Dictionary<string, int>();
            public Dictionary<string, string> strings = new Dictionary<string, string>();
        }

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        static Stored Read()
        {
            return File.Exists(FilePath) ? JsonConvert.DeserializeObject<Stored>(File.ReadAllText(FilePath)) : new Stored();
        }

        static void Write(Stored stored)
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(stored, Formatting.Indented));
        }

        public static bool HasKey(string key)
        {
            Stored stored = Read();
            return stored.ints.ContainsKey(key) || stored.strings.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Read().ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Stored stored = Read();
            stored.strings.Remove(key);
            stored.ints[key] = value;
            // Writes the file on every set, while Unity keeps changes in memory until
            // PlayerPrefs.Save is called or the application quits.
            Write(stored);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Read().strings.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Stored stored = Read();
            stored.ints.Remove(key);
            stored.strings[key] = value;
            Write(stored);
        }
    }
}
