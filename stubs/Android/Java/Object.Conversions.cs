// Stand-in of the Android system: the conversions Xamarin gives java.lang.Object, so an int, string or bool can be
// kept where a Java object is asked for (View.Tag) and read back with a cast.
using System;

namespace Java.Lang
{
    public partial class Object
    {
        /// <summary>A boxed int or bool (java.lang.Integer, java.lang.Boolean).</summary>
        sealed class Boxed : Object
        {
            public readonly object Value;
            public Boxed(object value) { Value = value; }
            public override string ToString() => Value.ToString();
        }

        public static implicit operator Object(int value) => new Boxed(value);
        public static implicit operator Object(bool value) => new Boxed(value);
        public static implicit operator Object(string value) => value == null ? null : new String(value);

        public static explicit operator int(Object value) => value is Boxed b ? Convert.ToInt32(b.Value) : throw new InvalidCastException();
        public static explicit operator bool(Object value) => value is Boxed b ? (bool)b.Value : throw new InvalidCastException();
        public static explicit operator string(Object value) => value?.ToString();
    }
}
