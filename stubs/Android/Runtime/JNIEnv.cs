// Stand-in of the Android system: Android.Runtime.JNIEnv, Xamarin's door to the Java VM, with JValue and
// JNINativeWrapper. There is no Java VM here. A handle is a key into Java.Lang.Object's table; what it stands
// for is the "Java object": a .NET string for a java.lang.String, a List<IntPtr> of handles for a java.util.List,
// a JavaClass entry for a class, a managed peer for itself (a listener implementor, an app object), or an object
// of the Java side of a bound library, replaced in stubs/ by a class marked [JavaClass("jni/name")]. Those classes
// are the device's class path: the *.Java.dll assemblies beside the program.
// A call goes by the Java method's name: to the Java-side class's public method of that name, or, when the object
// is a managed peer, to the managed method [Register]ed under that name, through the handler its connector names
// (as a Java VM calls a registered native method).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Java.Interop;
using JObject = Java.Lang.Object;

namespace Android.Runtime
{
    /// <summary>Marks a class of a library's Java side, replaced here, with its JNI name.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) { Name = name; }

        public string Name { get; }
    }

    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal IntPtr l;

        public JValue(bool value) : this() { z = value; }
        public JValue(int value) : this() { i = value; }
        public JValue(long value) : this() { j = value; }
        public JValue(float value) : this() { f = value; }
        public JValue(IntPtr value) : this() { l = value; }
        public JValue(IJavaObject value) : this(value == null ? IntPtr.Zero : value.Handle) { }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Nothing to wrap: no Java frames sit between the caller and the delegate here.</summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static unsafe class JNIEnv
    {
        /// <summary>A Java class: the Java-side type that replaces it, and/or the managed type registered under its name.</summary>
        sealed class JavaClass
        {
            public string Name;
            public Type JavaType;
            public Type PeerType;
        }

        /// <summary>A method, constructor or field id.</summary>
        sealed class MemberId
        {
            public string Name;
            public string Signature;
        }

        static readonly ConcurrentDictionary<string, IntPtr> classes = new ConcurrentDictionary<string, IntPtr>();
        static readonly ConcurrentDictionary<(IntPtr, string, string), IntPtr> members = new ConcurrentDictionary<(IntPtr, string, string), IntPtr>();
        static readonly ConcurrentDictionary<IntPtr, bool> locals = new ConcurrentDictionary<IntPtr, bool>();

        static readonly Lazy<Dictionary<string, Type>> classPath = new Lazy<Dictionary<string, Type>>(() =>
            Directory.GetFiles(AppContext.BaseDirectory, "*.Java.dll")
                .SelectMany(file => Assembly.LoadFrom(file).GetTypes())
                .Where(type => type.GetCustomAttribute<JavaClassAttribute>() != null)
                .ToDictionary(type => type.GetCustomAttribute<JavaClassAttribute>().Name));

        public static IntPtr FindClass(string classname)
        {
            return classes.GetOrAdd(classname, name => {
                classPath.Value.TryGetValue(name, out var javaType);
                var peerType = TypeManager.GetJavaToManagedType(name);
                if (javaType == null && peerType == null)
                    throw new TypeLoadException("java.lang.NoClassDefFoundError: " + name);
                return JObject.NewHandle(new JavaClass { Name = name, JavaType = javaType, PeerType = peerType });
            });
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        /// <summary>The class of a Java object: its Java-side class, or the class of a managed peer's own type.</summary>
        public static IntPtr GetObjectClass(IntPtr jobject)
        {
            var type = JObject.Peek(jobject).GetType();
            var javaClass = type.GetCustomAttribute<JavaClassAttribute>();
            if (javaClass != null)
                return FindClass(javaClass.Name);
            var name = type.GetCustomAttribute<RegisterAttribute>(false)?.Name ?? type.FullName.Replace('.', '/');
            return classes.GetOrAdd(name, _ => JObject.NewHandle(new JavaClass { Name = name, PeerType = type }));
        }

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
        {
            var javaClass = (JavaClass) JObject.Peek(clazz);
            var target = JObject.Peek(obj);
            var peer = JObject.GetObject<JObject>(obj, JniHandleOwnership.DoNotTransfer);
            return javaClass.JavaType?.IsInstanceOfType(target) == true || javaClass.PeerType?.IsInstanceOfType(target) == true
                || javaClass.PeerType?.IsInstanceOfType(peer) == true;
        }

        public static string GetClassNameFromInstance(IntPtr jobject) => ((JavaClass) JObject.Peek(GetObjectClass(jobject))).Name.Replace('/', '.');

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => GetMemberID(kls, name, signature, BindingFlags.Instance);

        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => GetMemberID(kls, name, signature, BindingFlags.Static);

        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => GetMemberID(kls, name, signature, 0);

        /// <summary>A Java-side class must have the member (a public method, constructor or field of that name).</summary>
        static IntPtr GetMemberID(IntPtr kls, string name, string signature, BindingFlags kind)
        {
            return members.GetOrAdd((kls, name, signature), _ => {
                var javaType = ((JavaClass) JObject.Peek(kls)).JavaType;
                var found = javaType == null
                    || (name == "<init>" ? javaType.GetConstructors().Length > 0
                        : kind == 0 ? javaType.GetField(name) != null
                        : javaType.GetMethods(BindingFlags.Public | kind).Any(m => m.Name == name));
                if (!found)
                    throw new MissingMethodException("java.lang.NoSuchMethodError: " + name + signature);
                return JObject.NewHandle(new MemberId { Name = name, Signature = signature });
            });
        }

        public static IntPtr StartCreateInstance(string jniClassName, string signature) => Allocate(FindClass(jniClassName));
        public static IntPtr StartCreateInstance(string jniClassName, string signature, JValue* constructorParameters) => Allocate(FindClass(jniClassName));
        public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId) => Allocate(jniClass);
        public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters) => Allocate(jniClass);
        public static IntPtr StartCreateInstance(Type type, string signature) => StartCreateInstance(type, signature, null);

        public static IntPtr StartCreateInstance(Type type, string signature, JValue* constructorParameters)
        {
            // A managed subclass's Java object is one of the nearest bound class that has a Java side.
            for (var t = type; t != null; t = t.BaseType) {
                var name = t.GetCustomAttribute<RegisterAttribute>(false)?.Name;
                if (name != null && classPath.Value.ContainsKey(name))
                    return Allocate(FindClass(name));
            }
            return JObject.NewHandle(null);
        }

        /// <summary>A Java-side object not yet constructed, or an empty entry that the managed peer's SetHandle fills.</summary>
        static IntPtr Allocate(IntPtr jniClass)
        {
            var javaType = ((JavaClass) JObject.Peek(jniClass)).JavaType;
            return JObject.NewHandle(javaType == null ? null : RuntimeHelpers.GetUninitializedObject(javaType));
        }

        public static void FinishCreateInstance(IntPtr instance, string signature) => FinishCreateInstance(instance, signature, null);

        /// <summary>Runs the Java-side constructor on the object StartCreateInstance made; a managed peer needs none.</summary>
        public static void FinishCreateInstance(IntPtr instance, string signature, JValue* constructorParameters)
        {
            var target = JObject.Peek(instance);
            if (target == null || target is JObject)
                return;
            var kinds = Parameters(signature);
            var ctor = target.GetType().GetConstructors().First(c => c.GetParameters().Length == kinds.Count);
            ctor.Invoke(target, BindingFlags.DoNotWrapExceptions, null, Arguments(kinds, constructorParameters, ctor.GetParameters()), null);
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId) => FinishCreateInstance(instance, jniClass, constructorId, null);

        public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters)
        {
            FinishCreateInstance(instance, ((MemberId) JObject.Peek(constructorId)).Signature, constructorParameters);
        }

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) => Call(jobject, jmethod, null);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => Call(jobject, jmethod, null);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, parms);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => (bool) Call(jobject, jmethod, null);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Call(jobject, jmethod, parms);
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (bool) Call(jobject, jmethod, null);
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool) Call(jobject, jmethod, parms);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => (int) Call(jobject, jmethod, null);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (int) Call(jobject, jmethod, parms);
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (int) Call(jobject, jmethod, null);
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (int) Call(jobject, jmethod, parms);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => (IntPtr) Call(jobject, jmethod, null);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (IntPtr) Call(jobject, jmethod, parms);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => (IntPtr) Call(jobject, jmethod, null);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr) Call(jobject, jmethod, parms);

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => CallJava(null, jclass, jmethod, parms);
        public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (int) CallJava(null, jclass, jmethod, parms);
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (IntPtr) CallJava(null, jclass, jmethod, parms);

        /// <summary>The method of the object's Java side, or of the managed peer that is its own Java object.</summary>
        static object Call(IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            var target = JObject.Peek(jobject);
            if (target == null)
                throw new NullReferenceException("java.lang.NullPointerException");
            if (!(target is JObject peer))
                return CallJava(target, GetObjectClass(jobject), jmethod, parms);
            var method = (MemberId) JObject.Peek(jmethod);
            var kinds = Parameters(method.Signature);
            var (registered, connector) = Registered(peer.GetType(), method.Name, kinds.Count);
            var handlerType = connector.Contains(':')
                ? Type.GetType(connector.Substring(connector.IndexOf(':') + 1).Replace('/', '+'), true)
                : registered.DeclaringType;
            var getHandler = handlerType.GetMethod(connector.Split(':')[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            var handler = (Delegate) getHandler.Invoke(null, null);
            var args = new object[] { IntPtr.Zero, jobject }.Concat(Arguments(kinds, parms, null)).ToArray();
            return handler.Method.Invoke(handler.Target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>The managed method registered under a Java name, on the type, its bases or its interfaces.</summary>
        static (MethodInfo, string) Registered(Type type, string name, int parameterCount)
        {
            for (var t = type; t != null; t = t.BaseType)
                foreach (var method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Concat(t.GetInterfaces().SelectMany(i => i.GetMethods()))) {
                    var register = method.GetCustomAttribute<RegisterAttribute>();
                    if (register?.Name == name && !string.IsNullOrEmpty(register.Connector) && method.GetParameters().Length == parameterCount)
                        return (method, register.Connector);
                }
            throw new MissingMethodException("java.lang.AbstractMethodError: " + type.FullName + "." + name);
        }

        static object CallJava(object target, IntPtr jclass, IntPtr jmethod, JValue* parms)
        {
            var method = (MemberId) JObject.Peek(jmethod);
            var kinds = Parameters(method.Signature);
            var javaType = ((JavaClass) JObject.Peek(jclass)).JavaType;
            var info = javaType.GetMethods().First(m => m.Name == method.Name && m.GetParameters().Length == kinds.Count);
            var result = info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, Arguments(kinds, parms, info.GetParameters()), null);
            var returns = method.Signature[method.Signature.IndexOf(')') + 1];
            return returns == 'L' || returns == '[' ? ToJniHandle(result) : result;
        }

        /// <summary>Kinds of a signature's parameters: Z, I, J, F, or L for any reference.</summary>
        static List<char> Parameters(string signature)
        {
            var kinds = new List<char>();
            for (var i = 1; signature[i] != ')'; i++) {
                var start = i;
                while (signature[i] == '[')
                    i++;
                if (signature[i] == 'L')
                    i = signature.IndexOf(';', i);
                kinds.Add(i > start ? 'L' : signature[i]);
            }
            return kinds;
        }

        /// <summary>
        /// The arguments as the callee takes them: primitives as themselves; a reference as its handle, or, for a
        /// Java-side parameter that is not an IntPtr, as the Java object it stands for.
        /// </summary>
        static object[] Arguments(List<char> kinds, JValue* parms, ParameterInfo[] parameters)
        {
            var args = new object[kinds.Count];
            for (var i = 0; i < kinds.Count; i++)
                args[i] = kinds[i] switch {
                    'Z' => parms[i].z,
                    'I' => parms[i].i,
                    'J' => parms[i].j,
                    'F' => parms[i].f,
                    _ => parameters == null || parameters[i].ParameterType == typeof(IntPtr) ? parms[i].l : JObject.Peek(parms[i].l),
                };
            return args;
        }

        static IntPtr ToJniHandle(object value)
        {
            switch (value) {
                case null: return IntPtr.Zero;
                case IJavaObject peer: return peer.Handle;
                case string text: return NewString(text);
                default: return Local(JObject.NewHandle(value));
            }
        }

        static IntPtr Local(IntPtr handle)
        {
            locals[handle] = true;
            return handle;
        }

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : Local(JObject.NewHandle(text));

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = JObject.Peek(value)?.ToString();
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef(value);
            return text;
        }

        /// <summary>An object's own handle; DeleteLocalRef leaves it be.</summary>
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        /// <summary>Frees a handle made for one call (a string or list); an object's own handle stays.</summary>
        public static void DeleteLocalRef(IntPtr jobject)
        {
            if (locals.TryRemove(jobject, out _))
                JObject.Forget(jobject);
        }

        /// <summary>Every handle here is global already; a call's handle kept this way is no longer freed with the call.</summary>
        public static IntPtr NewGlobalRef(IntPtr jobject)
        {
            locals.TryRemove(jobject, out _);
            return jobject;
        }

        public static void DeleteGlobalRef(IntPtr jobject)
        {
        }

        /// <summary>Wraps the items' handles as a java.util.List for one call.</summary>
        internal static IntPtr NewList(IEnumerable<IntPtr> items) => Local(JObject.NewHandle(items.ToList()));

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID)
        {
            var target = JObject.Peek(jobject);
            return ToJniHandle(target.GetType().GetField(((MemberId) JObject.Peek(jfieldID)).Name).GetValue(target));
        }

        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val)
        {
            var target = JObject.Peek(jobject);
            target.GetType().GetField(((MemberId) JObject.Peek(jfieldID)).Name).SetValue(target, JObject.Peek(val));
        }
    }
}
