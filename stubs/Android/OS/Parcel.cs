// Stand-in of the Android system: android.os.Parcel and Parcelable, how an object is flattened to pass between
// screens. A parcel is the values written, read back in the same order.
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
    public enum ParcelableWriteFlags
    {
        None = 0,
        ReturnValue = 1,
    }

    public interface IParcelable : IJavaObject
    {
        int DescribeContents();
        void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
    }

    public interface IParcelableCreator : IJavaObject
    {
        Java.Lang.Object CreateFromParcel(Parcel source);
        Java.Lang.Object[] NewArray(int size);
    }

    public sealed class Parcel : Java.Lang.Object
    {
        readonly List<object> values = new List<object>();
        int position;

        Parcel() { }

        public static Parcel Obtain() => new Parcel();

        public void WriteString(string val) => values.Add(val);

        public string ReadString() => (string) values[position++];
    }
}
