// Stand-in of the Android system: android.content.SharedPreferences.Editor. The changes an editor collects are
// written to the preferences' file in the device's data folder (shared_prefs/<name>.json) on Commit.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Runtime;

namespace Android.Content
{
    public partial interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IJavaObject
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        bool Commit();
    }

    partial class SharedPreferences
    {
        public ISharedPreferencesEditor Edit() => new Editor(this);

        class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences preferences;
            readonly Dictionary<string, JsonElement> changes = new Dictionary<string, JsonElement>();

            public Editor(SharedPreferences preferences) { this.preferences = preferences; }

            public ISharedPreferencesEditor PutBoolean(string key, bool value)
            {
                changes[key] = JsonSerializer.SerializeToElement(value);
                return this;
            }

            /// <summary>Applies the changes and writes the file, as the phone writes its XML file.</summary>
            public bool Commit()
            {
                foreach (var change in changes)
                    preferences.values[change.Key] = change.Value;
                File.WriteAllText(preferences.file, JsonSerializer.Serialize(preferences.values));
                return true;
            }
        }
    }
}
