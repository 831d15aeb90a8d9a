// Stand-in of the Android system: Android.Runtime.CharSequence, a char sequence across JNI. A Java string here
// is a .NET string (see JNIEnv).
using System;
using Java.Lang;

namespace Android.Runtime
{
    public static class CharSequence
    {
        /// <summary>A Java string of the sequence's text, for one call.</summary>
        public static IntPtr ToLocalJniHandle(ICharSequence value) => value == null ? IntPtr.Zero : JNIEnv.NewString(value.ToString());
    }
}
