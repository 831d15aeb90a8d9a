// Stand-in of the Android system: JavaList<T> across JNI. A java.util.List here is a List<IntPtr> of its items'
// handles (see JNIEnv).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
    public partial class JavaList<T>
    {
        /// <summary>The items of a Java list, each as its managed peer.</summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var list = new JavaList<T>();
            foreach (var item in (List<IntPtr>) Java.Lang.Object.Peek(handle))
                list.Add((T) (object) Java.Lang.Object.GetObject<object>(item, JniHandleOwnership.DoNotTransfer));
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef(handle);
            return list;
        }

        /// <summary>A Java list of the items' handles, for one call.</summary>
        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            return items == null ? IntPtr.Zero : JNIEnv.NewList(items.Select(item => JNIEnv.ToLocalJniHandle((IJavaObject) item)));
        }
    }
}
