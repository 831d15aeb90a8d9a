// Stand-in of the Android system: more android.widget views (text fields, buttons, progress, search box, pickers)
// and the members of TextView and ImageView beyond their base; each a plain object holding its state.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView
    {
        public event EventHandler<TextChangedEventArgs> TextChanged;

        public Java.Lang.ICharSequence TextFormatted
        {
            get => new Java.Lang.String(Text);
            set => Text = value?.ToString() ?? "";
        }

        public string Hint { get; set; }
        public int CurrentTextColor { get; private set; } = Color.Black;
        public Typeface Typeface { get; set; }
        public TypefaceStyle TypefaceStyle { get; private set; }

        public void SetText(string text, BufferType type) => Text = text;
        public void SetTextColor(Color color) => CurrentTextColor = color;

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = tf;
            TypefaceStyle = style;
        }

        /// <summary>Text typed into the view, as the keyboard enters it.</summary>
        public void Type(string text)
        {
            var old = Text;
            Text = text;
            if (!(this is EditText))
                OnTextChanged(old, text);
        }

        protected void OnTextChanged(string old, string text) =>
            TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, old?.Length ?? 0, text?.Length ?? 0));

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override string Text
        {
            get => base.Text;
            set
            {
                var old = base.Text;
                base.Text = value ?? "";
                if (old != base.Text)
                    OnTextChanged(old, base.Text);
            }
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class ImageView
    {
        public Android.Graphics.Drawables.Drawable Drawable { get; private set; }

        public void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable)
        {
            Drawable = drawable;
            ImageResource = drawable?.ResourceId ?? 0;
            ImageSource = null;
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>android.widget.AdapterView, the base of the list views.</summary>
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>android.widget.SearchView: a query box; changing its text raises QueryTextChange, a submit
    /// QueryTextSubmit.</summary>
    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        public string Query { get; private set; } = "";
        public string QueryHint { get; set; }

        /// <summary>As Android's: the listener hears of a change only when the text differs, and a submit only
        /// when the query is not empty.</summary>
        public void SetQuery(string query, bool submit)
        {
            query = query ?? "";
            if (query != Query)
            {
                Query = query;
                QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(false, query));
            }
            if (submit && query.Length > 0)
                QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(false, query));
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText)
            {
                Handled = handled;
                NewText = newText;
            }

            public bool Handled { get; set; }
            public string NewText { get; }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query)
            {
                Handled = handled;
                Query = query;
            }

            public bool Handled { get; set; }
            public string Query { get; }
        }
    }

    /// <summary>android.widget.DatePicker: a date (month from 0, as Java's) kept between MinDate and MaxDate.</summary>
    public class DatePicker : FrameLayout
    {
        DateTime date = Device.Now.Date;

        public DatePicker(Context context) : base(context) { }
        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public long MinDate { get; set; } = long.MinValue;
        public long MaxDate { get; set; } = long.MaxValue;
        public int Year => date.Year;
        public int Month => date.Month - 1;
        public int DayOfMonth => date.Day;
        public DateTime DateTime => date;

        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            var millis = new DateTimeOffset(new DateTime(year, month + 1, dayOfMonth)).ToUnixTimeMilliseconds();
            millis = Math.Min(Math.Max(millis, MinDate), MaxDate);
            date = DateTimeOffset.FromUnixTimeMilliseconds(millis).LocalDateTime.Date;
        }
    }

    /// <summary>android.widget.TimePicker: an hour (0-23) and a minute.</summary>
    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context) { }
        public TimePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int Hour { get; set; }
        public int Minute { get; set; }
        public bool Is24HourView { get; set; }
    }

    public partial interface IFilterable
    {
        Filter Filter { get; }
    }

    /// <summary>android.widget.Filter: a query is filtered off the main thread (PerformFiltering) and the results
    /// are published on it (PublishResults).</summary>
    public abstract class Filter : Java.Lang.Object
    {
        protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);
        protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

        public void InvokeFilter(string constraint) => InvokeFilter(constraint == null ? null : new Java.Lang.String(constraint));

        public void InvokeFilter(Java.Lang.ICharSequence constraint)
        {
            Device.BeginWork();
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    FilterResults results;
                    try
                    {
                        results = PerformFiltering(constraint);
                    }
                    catch (Exception e)
                    {
                        // As Android's filter thread: the failure is logged and empty results are published.
                        Log.Error("Filter", "An exception occured during performFiltering()! " + e);
                        results = new FilterResults();
                    }
                    Device.Post(() => PublishResults(constraint, results));
                }
                finally
                {
                    Device.EndWork();
                }
            });
        }

        public class FilterResults : Java.Lang.Object
        {
            public Java.Lang.Object Values { get; set; }
            public int Count { get; set; }
        }
    }
}
