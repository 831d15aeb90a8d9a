// Stand-in of the Android system: Java.Interop's EventHelper (a bound listener behind a .NET event), TypeManager
// (which managed type stands for a Java class name) and ExportFieldAttribute.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
    public static class EventHelper
    {
        /// <summary>
        /// The first handler makes one implementor and hands it to the setter; later handlers join it while it
        /// lives. The view holds it only weakly: the Java side's reference keeps it alive.
        /// </summary>
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator,
                Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (!(implementor?.Target is TImplementor target)) {
                target = creator();
                implementor = new WeakReference(target, true);
                setListener(target);
            }
            add(target);
        }

        /// <summary>When the last handler is gone, the listener is unset.</summary>
        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty,
                Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (!(implementor?.Target is TImplementor target))
                return;
            remove(target);
            if (empty(target)) {
                unsetListener(target);
                implementor = null;
            }
        }
    }

    public static class TypeManager
    {
        static readonly ConcurrentDictionary<string, Converter<string, Type>> packages = new ConcurrentDictionary<string, Converter<string, Type>>();
        static readonly ConcurrentDictionary<string, Type> registered = new ConcurrentDictionary<string, Type>();
        static readonly ConcurrentDictionary<Assembly, bool> scanned = new ConcurrentDictionary<Assembly, bool>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            for (var i = 0; i < packages.Length; i++)
                TypeManager.packages[packages[i]] = lookups[i];
        }

        /// <summary>The managed name a "javaName:managedName" table gives a Java name, or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            return mappings.Where(m => m.StartsWith(javaType + ":")).Select(m => m.Substring(javaType.Length + 1)).FirstOrDefault();
        }

        /// <summary>
        /// The managed type of a Java class name ("a/b/C" or "a.b.C"): from a registered package, else the type
        /// [Register]ed under that name in the loaded assemblies (an interface before its invoker); null if none.
        /// </summary>
        public static Type GetJavaToManagedType(string className)
        {
            var name = className.Replace('.', '/');
            var slash = name.LastIndexOf('/');
            if (slash > 0 && packages.TryGetValue(name.Substring(0, slash), out var lookup) && lookup(name) is Type type)
                return type;
            var mono = typeof(Java.Lang.Object).Assembly;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                if (!scanned.ContainsKey(assembly) && (assembly == mono || assembly.GetReferencedAssemblies().Any(a => a.Name == mono.GetName().Name))) {
                    scanned[assembly] = true;
                    foreach (var t in assembly.GetTypes().OrderBy(t => !t.IsInterface)) {
                        var register = t.GetCustomAttribute<RegisterAttribute>(false);
                        if (register != null)
                            registered.TryAdd(register.Name, t);
                    }
                }
            return registered.TryGetValue(name, out var found) ? found : null;
        }
    }

    /// <summary>Exposes a static method to Java as a static field of the class (CREATOR of a Parcelable).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ExportFieldAttribute : Attribute
    {
        public ExportFieldAttribute(string name) { Name = name; }

        public string Name { get; }
    }
}
