// Stand-in of the Android system: java.lang.String and CharSequence.
// Minimal declaration for the binding; issue 3's stand-in brings the full one in this file.
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
    }

    public sealed partial class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value) { this.value = value; }

        public override string ToString() => value;
    }
}
