// Stand-in of the Android system: android.content.res.Resources. The app's resources are its Resource class (made
// by aapt at build time, CynoTro.Droid.Resource) and the resource XML files embedded in its assembly
// (Resources/layout/..., Resources/values/...); ids are mapped to names through the Resource class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        readonly Assembly app;
        readonly Dictionary<int, (string type, string name)> names = new Dictionary<int, (string, string)>();
        readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        readonly Dictionary<string, XElement> values = new Dictionary<string, XElement>();

        /// <summary>The resources of an app assembly (one holding a Resource class with nested Layout, Id...).</summary>
        public Resources(Assembly app)
        {
            this.app = app;
            var resource = app?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            foreach (var nested in resource?.GetNestedTypes() ?? new Type[0])
                foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var value = (int)field.GetValue(null);
                    names[value] = (nested.Name, field.Name);
                    ids[nested.Name + "/" + field.Name] = value;
                }
            foreach (var name in app?.GetManifestResourceNames().Where(n => n.StartsWith("Resources/values")) ?? new string[0])
                using (var stream = app.GetManifestResourceStream(name))
                    foreach (var element in XDocument.Load(stream).Root.Elements())
                        values[element.Name.LocalName.Replace("string-array", "array").Replace("integer-array", "array") + "/" + (string)element.Attribute("name")] = element;
        }

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 3f, DensityDpi = 480 };
        public AssetManager Assets { get; } = new AssetManager();

        /// <summary>The Resource class's nested class and field name of an id, e.g. ("Layout", "Groups").</summary>
        public (string type, string name) NameOf(int id) =>
            names.TryGetValue(id, out var n) ? n : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        /// <summary>The id of a name as the Resource class holds it ("Id", "refresher"), or 0.</summary>
        public int IdOf(string type, string name) => ids.TryGetValue(type + "/" + name, out var id) ? id : 0;

        /// <summary>The id named by a reference such as "@+id/refresher" or "@string/app_name".</summary>
        public int IdOf(string reference)
        {
            var parts = reference.TrimStart('@', '+').Split('/');
            return IdOf(char.ToUpperInvariant(parts[0][0]) + parts[0].Substring(1), parts[1]);
        }

        /// <summary>An embedded resource file of the app, e.g. ("layout", "Groups").</summary>
        public XDocument OpenXml(string folder, string name)
        {
            using (var stream = app.GetManifestResourceStream("Resources/" + folder + "/" + name + ".xml"))
                return stream == null ? throw new NotFoundException("Resources/" + folder + "/" + name + ".xml") : XDocument.Load(stream);
        }

        XElement Value(string type, int id)
        {
            var (_, name) = NameOf(id);
            return values.TryGetValue(type + "/" + name, out var e) ? e : throw new NotFoundException(type + "/" + name);
        }

        /// <summary>A value or a reference to one ("@string/x") as its text.</summary>
        string Resolve(string text) =>
            text != null && text.StartsWith("@") && text.Contains("/") ? ResolveReference(text) : text;

        string ResolveReference(string reference)
        {
            var parts = reference.TrimStart('@').Split('/');
            return values.TryGetValue(parts[0] + "/" + parts[1], out var e) ? Resolve(e.Value) : reference;
        }

        /// <summary>The text an attribute of a layout gives: a literal or a resolved reference.</summary>
        public string ResolveText(string text) => Resolve(text);

        public string GetString(int id) => Resolve(Value("string", id).Value);
        public string GetText(int id) => GetString(id);
        public string[] GetStringArray(int id) => Value("array", id).Elements("item").Select(i => Resolve(i.Value)).ToArray();
        public string[] GetTextArray(int id) => GetStringArray(id);
        public int GetInteger(int id) => int.Parse(Resolve(Value("integer", id).Value));
        public Android.Graphics.Color GetColor(int id) => Android.Graphics.Color.ParseColor(Resolve(Value("color", id).Value));

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    /// <summary>The app's assets; this device ships none, so opening one fails as on a phone without the file.</summary>
    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => throw new Java.IO.IOException(fileName);
    }
}
