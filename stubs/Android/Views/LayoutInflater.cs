// Stand-in of the Android system: android.view.LayoutInflater. Reads a layout of the app (the XML embedded in its
// assembly) and makes its views by element name: Android widgets ("TextView"), support-library and other Java class
// names ("android.support.v7.widget.RecyclerView", matched to the C# class of the capitalised name or to the class
// whose [Register] names it) and the app's own views, each through its (Context, IAttributeSet) constructor.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly string[] widgetNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
        static readonly ConcurrentDictionary<string, Type> types = new ConcurrentDictionary<string, Type>();

        public LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var resources = Context.Resources;
            var view = Create(resources.OpenXml("layout", resources.NameOf(resource).name).Root);
            if (attachToRoot && root != null)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View Create(XElement element)
        {
            var attrs = new XmlAttributeSet(element);
            var type = FindType(element.Name.LocalName);
            // A view class without this constructor throws InvalidOperationException here, where
            // Android throws InflateException.
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) })
                ?? throw new InvalidOperationException("Binary XML file: Error inflating class " + element.Name.LocalName);
            var view = (View)ctor.Invoke(new object[] { Context, attrs });
            Apply(view, attrs);
            // No OnFinishInflate is called after the children are added here, unlike Android,
            // which calls it once an inflated view's children are in place.
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Create(child));
            return view;
        }

        /// <summary>The android: attributes the stand-in's views keep.</summary>
        void Apply(View view, XmlAttributeSet attrs)
        {
            var resources = Context.Resources;
            view.Attributes = attrs;
            var id = attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "id");
            if (id != null)
                view.Id = resources.IdOf(id);
            switch (attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "visibility"))
            {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
            }
            var text = attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "text");
            if (text != null && view is Android.Widget.TextView textView)
                textView.Text = resources.ResolveText(text);
            var src = attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "src");
            if (src != null && view is Android.Widget.ImageView imageView)
                imageView.SetImageResource(resources.IdOf(src));
        }

        static Type FindType(string name) => types.GetOrAdd(name, n =>
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            Type Named(string fullName) => assemblies.Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null);
            if (!n.Contains("."))
                return widgetNamespaces.Select(ns => Named(ns + n)).FirstOrDefault(t => t != null)
                    ?? throw new InvalidOperationException("Error inflating class " + n);
            var jni = n.Replace('.', '/');
            var registered = assemblies.SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                .FirstOrDefault(t => typeof(View).IsAssignableFrom(t)
                    && t.GetCustomAttributes(typeof(RegisterAttribute), false).Cast<RegisterAttribute>().Any(r => r.Name == jni));
            var parts = n.Split('.');
            var capitalised = string.Join(".", parts.Select(p => char.ToUpperInvariant(p[0]) + p.Substring(1)));
            return registered ?? Named(capitalised) ?? Named(n) ?? throw new InvalidOperationException("Error inflating class " + n);
        });
    }
}
