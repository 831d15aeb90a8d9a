using System.Collections.Specialized;
using Android.App;
using Android.OS;
using Android.Webkit;
using Android.Widget;

namespace CynoTro.Droid
{
    /// <summary>
    /// The shop, opened by the dashboard's fan gear button: the backend's shop items, each its IFrameLink page in a
    /// web view of its own, one under the other.
    /// </summary>
    [Activity(Label = "@string/fangear_title")]
    public class FanGearActivity : BaseActivity
    {
        ShopItemViewModel viewModel;
        LinearLayout items;

        protected override int LayoutResource => Resource.Layout.activity_fangear;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            items = FindViewById<LinearLayout>(Resource.Id.shop_items);
            viewModel = new ShopItemViewModel();
            viewModel.ShopItems.CollectionChanged += ShopItems_CollectionChanged;
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (viewModel.ShopItems.Count == 0)
            {
                viewModel.LoadShopItemCommand.Execute(null);
            }
        }

        void ShopItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A reload clears the list first, then adds the items one by one.
            RunOnUiThread(() =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    items.RemoveAllViews();
                    return;
                }
                foreach (ShopItem item in e.NewItems)
                {
                    var page = new WebView(this);
                    page.Settings.JavaScriptEnabled = true;
                    page.LoadUrl(item.IFrameLink);
                    items.AddView(page);
                }
            });
        }
    }
}
