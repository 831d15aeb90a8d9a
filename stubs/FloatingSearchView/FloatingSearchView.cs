// Stand-in of the FloatingSearchView library (com.arlib.floatingsearchview): the widget's Java side, which cannot
// be had here, with the methods the binding in 002 calls (by these Java names, through JNIEnv) and the work they
// imply: the query box, the title, focus, the progress spinner and the suggestion list. Listeners, the bind callback
// and the suggestions are managed peers; this side calls them by the Java names of their methods.
// The device reaches the bar as a user's touches would (User* methods) and reads what it shows (Query, Title,
// Focused, ProgressShown, Rows).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace com.arlib.floatingsearchview
{
    [JavaClass("com/arlib/floatingsearchview/FloatingSearchView")]
    public class FloatingSearchView
    {
        const string SuggestionSignature = "Lcom/arlib/floatingsearchview/suggestions/model/SearchSuggestion;";

        readonly Context context;
        List<SuggestionRow> rows = new List<SuggestionRow>();
        IJavaObject queryListener, searchListener, focusListener, clearListener, bindCallback;

        public FloatingSearchView(Context context, IAttributeSet attrs)
        {
            this.context = context;
        }

        /// <summary>The Java side of a bar in the view tree, or null for any other view.</summary>
        public static FloatingSearchView Of(View view) => Java.Lang.Object.Peek(view.Handle) as FloatingSearchView;

        public string Query { get; private set; } = "";
        public string Title { get; private set; } = "";
        public bool Focused { get; private set; }
        public bool ProgressShown { get; private set; }

        /// <summary>The suggestion list, open while the bar has focus.</summary>
        public IReadOnlyList<SuggestionRow> Rows => Focused ? rows : new List<SuggestionRow>();

        public void setOnQueryChangeListener(IJavaObject listener) => queryListener = listener;
        public void setOnSearchListener(IJavaObject listener) => searchListener = listener;
        public void setOnFocusChangeListener(IJavaObject listener) => focusListener = listener;
        public void setOnClearSearchActionListener(IJavaObject listener) => clearListener = listener;
        public void setOnBindSuggestionCallback(IJavaObject callback) => bindCallback = callback;

        public void setSearchText(string text) => SetQuery(text ?? "");
        public void clearQuery() => SetQuery("");
        public string getQuery() => Query;
        public void setSearchBarTitle(string title) => Title = title ?? "";
        public void showProgress() => ProgressShown = true;
        public void hideProgress() => ProgressShown = false;

        /// <summary>True when the focus changed.</summary>
        public bool setSearchFocused(bool focused)
        {
            if (focused == Focused)
                return false;
            Focused = focused;
            Jni.Call(focusListener, focused ? "onFocus" : "onFocusCleared", "()V");
            return true;
        }

        public void clearFocus() => setSearchFocused(false);

        /// <summary>Builds a row per suggestion (left icon, text of its body) and has the bind callback dress it.</summary>
        public void swapSuggestions(List<IntPtr> suggestions)
        {
            var swapped = new List<SuggestionRow>();
            foreach (var item in suggestions) {
                var row = new SuggestionRow(new LinearLayout(context), new ImageView(context), new TextView(context), item);
                row.View.AddView(row.LeftIcon);
                row.View.AddView(row.Body);
                row.Body.Text = JNIEnv.GetString((IntPtr) Jni.Call(item, "getBody", "()Ljava/lang/String;"), JniHandleOwnership.TransferLocalRef);
                Jni.Call(bindCallback, "onBindSuggestion", "(Landroid/view/View;Landroid/widget/ImageView;Landroid/widget/TextView;" + SuggestionSignature + "I)V",
                    row.View, row.LeftIcon, row.Body, item, swapped.Count);
                swapped.Add(row);
            }
            rows = swapped;
        }

        /// <summary>A tap on the bar: it takes the focus.</summary>
        public void UserTapsBar() => setSearchFocused(true);

        /// <summary>The user taps the bar and types: the box holds the text.</summary>
        public void UserTypes(string text)
        {
            setSearchFocused(true);
            SetQuery(text);
        }

        public void UserTapsSuggestion(int index) => Jni.Call(searchListener, "onSuggestionClicked", "(" + SuggestionSignature + ")V", Rows[index].Item);

        /// <summary>The clear button empties the box and tells its listener.</summary>
        public void UserTapsClear()
        {
            SetQuery("");
            Jni.Call(clearListener, "onClearSearchClicked", "()V");
        }

        /// <summary>The user leaves the bar (taps elsewhere, closes the keyboard): it loses the focus.</summary>
        public void UserLeaves() => setSearchFocused(false);

        /// <summary>A change of the text while the bar has focus goes to the query listener.</summary>
        void SetQuery(string text)
        {
            var old = Query;
            Query = text;
            if (Focused && old != text)
                Jni.Call(queryListener, "onSearchTextChanged", "(Ljava/lang/String;Ljava/lang/String;)V", old, text);
        }
    }

    /// <summary>One row of the suggestion list: its view, left icon, text, and the suggestion's handle.</summary>
    public class SuggestionRow
    {
        public SuggestionRow(LinearLayout view, ImageView leftIcon, TextView body, IntPtr item)
        {
            View = view;
            LeftIcon = leftIcon;
            Body = body;
            Item = item;
        }

        public LinearLayout View { get; }
        public ImageView LeftIcon { get; }
        public TextView Body { get; }
        public IntPtr Item { get; }
    }

    [JavaClass("com/arlib/floatingsearchview/util/Util")]
    public static class Util
    {
        /// <summary>Tints the icon with the colour.</summary>
        public static void setIconColor(ImageView iconHolder, int color) => iconHolder.SetColorFilter(color);
    }

    /// <summary>Calls a method of a Java object (here a managed peer) by name, as Java code calls any object.</summary>
    static class Jni
    {
        public static unsafe object Call(object target, string name, string signature, params object[] args)
        {
            var handle = target is IJavaObject peer ? peer.Handle : (IntPtr) target;
            if (handle == IntPtr.Zero)
                return null;
            var strings = new List<IntPtr>();
            var values = new JValue[args.Length];
            for (var i = 0; i < args.Length; i++)
                values[i] = args[i] switch {
                    int number => new JValue(number),
                    string text => new JValue(Keep(strings, JNIEnv.NewString(text))),
                    IntPtr reference => new JValue(reference),
                    _ => new JValue((IJavaObject) args[i]),
                };
            var method = JNIEnv.GetMethodID(JNIEnv.GetObjectClass(handle), name, signature);
            try {
                fixed (JValue* parms = values) {
                    if (!signature.EndsWith(")V"))
                        return JNIEnv.CallObjectMethod(handle, method, parms);
                    JNIEnv.CallVoidMethod(handle, method, parms);
                    return null;
                }
            } finally {
                strings.ForEach(JNIEnv.DeleteLocalRef);
            }
        }

        static IntPtr Keep(List<IntPtr> handles, IntPtr handle)
        {
            handles.Add(handle);
            return handle;
        }
    }
}
