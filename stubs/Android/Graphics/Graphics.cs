// Stand-in of the Android system: android.graphics colours, typefaces and bitmaps as plain values (nothing is drawn).
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { ToArgb = argb; }
        public Color(int r, int g, int b, int a = 255) { ToArgb = (a << 24) | (r << 16) | (g << 8) | b; }

        public int ToArgb { get; }
        public byte A => (byte)(ToArgb >> 24);
        public byte R => (byte)(ToArgb >> 16);
        public byte G => (byte)(ToArgb >> 8);
        public byte B => (byte)ToArgb;

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static Color Green => new Color(unchecked((int)0xFF00FF00));
        public static Color Blue => new Color(unchecked((int)0xFF0000FF));
        public static Color Gray => new Color(unchecked((int)0xFF888888));
        public static Color Transparent => new Color(0);

        /// <summary>"#RGB", "#ARGB", "#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            // Android takes only "#RRGGBB" or "#AARRGGBB" or a colour name such as "red"; this
            // stub needs no "#", rejects names, and also expands 3- and 4-digit forms by doubling
            // each digit, so "#F80" becomes "FF8800", then "FFFF8800".
            var hex = colorString.TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(Array.ConvertAll(hex.ToCharArray(), c => new string(c, 2)));
            if (hex.Length == 6)
                hex = "FF" + hex;
            if (hex.Length != 8)
                throw new ArgumentException("Unknown color");
            return new Color(int.Parse(hex, NumberStyles.HexNumber));
        }

        public static implicit operator int(Color color) => color.ToArgb;

        public override string ToString() => "#" + ToArgb.ToString("X8");
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    public class Typeface : Java.Lang.Object
    {
        public string Family { get; private set; }
        public TypefaceStyle Style { get; private set; }

        public static Typeface Default { get; } = new Typeface { Family = "sans-serif" };
        public static Typeface DefaultBold { get; } = new Typeface { Family = "sans-serif", Style = TypefaceStyle.Bold };

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface { Family = path };
        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface { Family = family?.Family ?? "sans-serif", Style = style };
    }

    public class Bitmap : Java.Lang.Object
    {
    }
}

namespace Android.Graphics.Drawables
{
    /// <summary>A drawable: the resource it comes from, if any.</summary>
    public class Drawable : Java.Lang.Object
    {
        public int ResourceId { get; set; }
    }
}
