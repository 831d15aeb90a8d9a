// Stand-in of the Android system: android.text.Html, HTML markup turned into displayed text (the tags' styling is
// dropped here, since nothing is drawn; the text and its entities remain).
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public static class Html
    {
        public static ISpanned FromHtml(string source) =>
            new SpannedString(WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(source ?? "", "<br\\s*/?>", "\n"), "<[^>]*>", "")));

        class SpannedString : Java.Lang.Object, ISpanned
        {
            readonly string text;

            public SpannedString(string text) { this.text = text; }

            public override string ToString() => text;
        }
    }
}
