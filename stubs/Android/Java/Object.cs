// Stand-in of the Android system: java.lang.Object as Xamarin binds it. There is no Java here: a handle is a
// key into one table of objects, the managed peers and the Java-side replacements alike.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IDisposable
    {
        static long lastHandle;
        static readonly ConcurrentDictionary<IntPtr, object> table = new ConcurrentDictionary<IntPtr, object>();

        public IntPtr Handle { get; private set; }

        public Object()
        {
            SetHandle(NewHandle(this), JniHandleOwnership.TransferLocalRef);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        /// <summary>A fresh handle for an object, Java side or managed.</summary>
        public static IntPtr NewHandle(object target)
        {
            var handle = new IntPtr(Interlocked.Increment(ref lastHandle));
            table[handle] = target;
            return handle;
        }

        /// <summary>The object a handle stands for, or null.</summary>
        public static object Peek(IntPtr handle) => handle != IntPtr.Zero && table.TryGetValue(handle, out var target) ? target : null;

        /// <summary>
        /// Binds this peer to its Java object. A handle made for the peer's own Java class (a listener
        /// implementor, StartCreateInstance's empty entry) becomes the peer itself; a handle of a Java-side
        /// object (a library class replaced in stubs/) keeps that object and gets this peer beside it.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            if (value == IntPtr.Zero)
                return;
            if (table.TryGetValue(value, out var target) && target == null)
                table[value] = this;
            else if (!(target is Object))
                peers[value] = this;
        }

        /// <summary>Drops a handle JNIEnv made for one call (a Java string or list).</summary>
        internal static void Forget(IntPtr handle)
        {
            table.TryRemove(handle, out _);
        }

        static readonly ConcurrentDictionary<IntPtr, Object> peers = new ConcurrentDictionary<IntPtr, Object>();

        /// <summary>The managed peer of a handle: the object itself when it is managed, else the peer bound to it.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            if (handle == IntPtr.Zero)
                return null;
            if (peers.TryGetValue(handle, out var peer) && peer is T boundPeer)
                return boundPeer;
            return Peek(handle) as T;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        /// <summary>Releases the peer: its handle no longer finds it.</summary>
        public void Dispose()
        {
            Dispose(true);
            if (Handle == IntPtr.Zero)
                return;
            peers.TryRemove(Handle, out _);
            if (Peek(Handle) == this)
                table.TryRemove(Handle, out _);
            Handle = IntPtr.Zero;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public override string ToString() => GetType().Name;
    }
}
