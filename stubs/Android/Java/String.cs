// Stand-in of the Android system: java.lang.CharSequence and java.lang.String as Xamarin binds them. Java strings
// are .NET strings here; a Java.Lang.String only holds one.
namespace Java.Lang
{
    public partial interface ICharSequence : Android.Runtime.IJavaObject
    {
    }

    public sealed partial class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value) { this.value = value ?? ""; }

        public override string ToString() => value;
    }
}
