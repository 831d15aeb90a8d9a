// Stand-in of the Android system: android.os.Bundle, a map of named values handed between screens.
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>
    /// Keeps every value in one dictionary; a getter finding no key, or a value of another type,
    /// returns the default.
    /// </summary>
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public ICollection<string> KeySet() => values.Keys;
        public bool ContainsKey(string key) => values.ContainsKey(key);
        internal void Put(string key, object value) => values[key] = value;
        internal T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public void PutString(string key, string value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);
        public string GetString(string key) => Get<string>(key, null);
        public int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public bool GetBoolean(string key, bool defaultValue = false) => Get(key, defaultValue);
    }
}
