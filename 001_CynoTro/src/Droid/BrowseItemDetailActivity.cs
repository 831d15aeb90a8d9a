using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using Bumptech.Glide;
using Newtonsoft.Json.Linq;

namespace CynoTro.Droid
{
    /// <summary>
    /// The item whose JSON arrives in the "data" extra: a news item, a fixture, a group or a player, as the list
    /// that was tapped sends it. The title is the item's title (a player's name, a fixture's teams, a group's
    /// name), the image its ImageUrl, and the other fields follow one a line.
    /// </summary>
    [Activity(Label = "@string/item_details")]
    public class BrowseItemDetailActivity : BaseActivity
    {
        protected override int LayoutResource => Resource.Layout.item_details;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var item = JObject.Parse(Intent.GetStringExtra("data"));
            var title = (string)item["Title"] ?? (string)item["PlayerName"]
                ?? (item["GroupName"] != null ? "GROUP " + item["GroupName"] : item["Team1Name"] + " vs " + item["Team2Name"]);
            Title = title;
            FindViewById<TextView>(Resource.Id.itemdetails_title).Text = title;
            FindViewById<TextView>(Resource.Id.itemdetails_body).Text = string.Join("\n", item.Properties()
                .Where(p => p.Name != "Title" && p.Name != "ImageUrl" && p.Value.Type != JTokenType.Null && p.Value.ToString() != "")
                .Select(p => p.Name + ": " + p.Value));
            Glide.With(this).Load((string)item["ImageUrl"]).Into(FindViewById<ImageView>(Resource.Id.itemdetails_image));
        }
    }
}
