// Stand-in of the Android system: Android.Runtime.JavaList<T>, a java.util.List seen from .NET.
// Minimal declaration for the binding; issue 3's stand-in brings the full one in this file.
using System.Collections.Generic;

namespace Android.Runtime
{
    public partial class JavaList<T> : List<T>
    {
    }
}
