// Stand-in of the Android system: android.app.Dialog and ProgressDialog. A shown dialog sits over its activity
// on the device's screen until it is dismissed (Back cancels a cancelable one).
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context)
        {
            Context = context;
            ContentFrame = new FrameLayout(context);
        }

        public Context Context { get; }
        public FrameLayout ContentFrame { get; }
        public string Title { get; private set; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;

        public void SetTitle(string title) => Title = title;
        public void SetCancelable(bool flag) => Cancelable = flag;

        public void SetContentView(int layoutResID)
        {
            ContentFrame.RemoveAllViews();
            new LayoutInflater(Context).Inflate(layoutResID, ContentFrame, true);
        }

        public void SetContentView(View view)
        {
            ContentFrame.RemoveAllViews();
            ContentFrame.AddView(view);
        }

        public T FindViewById<T>(int id) where T : View => ContentFrame.FindViewById<T>(id);

        public virtual void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            Device.Dialogs.Add(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Device.Dialogs.Remove(this);
            // The stub raises DismissEvent synchronously; Android sends the dismiss message
            // through a handler, so its listener runs later.
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The stub raises CancelEvent on every call, even when the dialog is not showing; Android
        /// sends the cancel message at most once per showing.
        /// </summary>
        public virtual void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        public AlertDialog(Context context) : base(context) { }

        public string Message { get; private set; }
        public void SetMessage(string message) => Message = message;
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public static ProgressDialog Show(Context context, string title, string message)
        {
            var dialog = new ProgressDialog(context);
            dialog.SetTitle(title);
            dialog.SetMessage(message);
            dialog.Show();
            return dialog;
        }
    }
}
