// Stand-in of the Android system: android.content.SharedPreferences, one JSON file per name in the device's data
// folder (shared_prefs/<name>.json), as the phone keeps one XML file per name.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Runtime;

namespace Android.Content
{
    public partial interface ISharedPreferences
    {
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        bool Contains(string key);
    }

    partial class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string file;
        readonly Dictionary<string, JsonElement> values;

        SharedPreferences(string file)
        {
            this.file = file;
            values = File.Exists(file)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file))
                : new Dictionary<string, JsonElement>();
        }

        internal static SharedPreferences Open(string name) =>
            new SharedPreferences(Path.Combine(Device.DataDir, "shared_prefs", name + ".json"));

        public bool Contains(string key) => values.ContainsKey(key);
        /// <summary>
        /// A stored value of another kind makes JsonElement throw InvalidOperationException here,
        /// where Android throws ClassCastException.
        /// </summary>
        public bool GetBoolean(string key, bool defValue) => values.TryGetValue(key, out var v) ? v.GetBoolean() : defValue;
        public int GetInt(string key, int defValue) => values.TryGetValue(key, out var v) ? v.GetInt32() : defValue;
        public string GetString(string key, string defValue) => values.TryGetValue(key, out var v) ? v.GetString() : defValue;
    }
}
