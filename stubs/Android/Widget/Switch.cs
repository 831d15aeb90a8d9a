// Stand-in of the Android system: android.widget.CompoundButton and Switch, a two-state button that a tap turns
// on or off.
using System;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>Raised when the state changes (not when it is set to what it was).</summary>
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public void Toggle() => Checked = !Checked;

        /// <summary>A tap turns the button over, then tells the click listeners.</summary>
        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            return true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }

            public bool IsChecked { get; }
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
