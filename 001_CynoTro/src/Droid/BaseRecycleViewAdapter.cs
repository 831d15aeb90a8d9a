/*
 * Base adapter that lets subclasses raise ItemClick and ItemLongClick from their view holders.
 * RecyclerClickEventArgs carries the tapped item view and its adapter position.
 */
using System;

using Android.Support.V7.Widget;
using Android.Views;

namespace CynoTro.Droid
{
    public abstract class BaseRecycleViewAdapter : RecyclerView.Adapter
    {
        public event EventHandler<RecyclerClickEventArgs> ItemClick;
        public event EventHandler<RecyclerClickEventArgs> ItemLongClick;

        /// <summary>
        /// The null-conditional invoke makes a click with no subscribers a no-op.
        /// </summary>
        protected void OnClick(RecyclerClickEventArgs args) { ItemClick?.Invoke(this, args); }
        protected void OnLongClick(RecyclerClickEventArgs args) { ItemLongClick?.Invoke(this, args); }
    }
    public class RecyclerClickEventArgs : EventArgs
    {
        public View View { get; set; }
        public int Position { get; set; }
    }
}
