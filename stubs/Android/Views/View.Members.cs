// Stand-in of the Android system: the members of android.view.View beyond its base (focus, long taps, alpha...),
// and the key events and menus' enums.
using System;

namespace Android.Views
{
    public partial class View
    {
        public event EventHandler<LongClickEventArgs> LongClick;

        public float Alpha { get; set; } = 1f;
        public bool Enabled { get; set; } = true;
        public bool IsFocused { get; private set; }
        public int BackgroundColor { get; private set; }

        /// <summary>The layout attributes the inflater found on the view's element (android:text and such).</summary>
        public Android.Util.XmlAttributeSet Attributes { get; internal set; }

        public virtual bool PerformLongClick()
        {
            var args = new LongClickEventArgs(true);
            LongClick?.Invoke(this, args);
            return LongClick != null && args.Handled;
        }

        public void BringToFront()
        {
            var parent = Parent;
            if (parent == null)
                return;
            parent.RemoveView(this);
            parent.AddView(this);
        }

        public virtual bool RequestFocus()
        {
            IsFocused = true;
            return true;
        }

        public virtual void ClearFocus() => IsFocused = false;

        public void SetBackgroundColor(Android.Graphics.Color color) => BackgroundColor = color;

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }

    /// <summary>An item of an options menu, the drawer or a toolbar.</summary>
    public partial interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
    }

    public enum Keycode
    {
        Back = 4,
        Menu = 82,
        Search = 84,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public bool IsTracking { get; private set; }

        /// <summary>Asks for the key's release to be delivered as part of this press (Back goes back on release).</summary>
        public void StartTracking() => IsTracking = true;
    }

    /// <summary>Android.Runtime.GeneratedEnumAttribute seen from Android.Views, so an override that marks its
    /// Keycode parameter [GeneratedEnum] compiles with the usings a screen has (MainActivity imports Android.Views,
    /// not Android.Runtime).</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
