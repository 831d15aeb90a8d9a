/*
 * Reads the stadium JSON from the "data" extra with Json.NET into a Stadium, then fills the
 * stadium_details layout's texts and loads its image with Glide.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Bumptech.Glide;
using Newtonsoft.Json;

namespace CynoTro.Droid
{
    /// <summary>
    /// The stadium whose JSON arrives in the "data" extra (a tap on the stadiums tab).
    /// </summary>
    [Activity(Label = "@string/stadium_details")]
    public class StadiumDetailsActivity : BaseActivity
    {
        protected override int LayoutResource => Resource.Layout.stadium_details;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Must run first, because BaseActivity sets the layout there and the lookups below
            // would otherwise find no views.
            base.OnCreate(savedInstanceState);
            var stadium = JsonConvert.DeserializeObject<Stadium>(Intent.GetStringExtra("data"));
            Title = stadium.StadiumName;
            FindViewById<TextView>(Resource.Id.stadiumdetails_name).Text = stadium.StadiumName;
            FindViewById<TextView>(Resource.Id.stadiumdetails_location).Text = stadium.Location;
            // Concatenation turns a null field into an empty string, so a missing capacity shows
            // "Capacity: " with nothing after it instead of failing.
            FindViewById<TextView>(Resource.Id.stadiumdetails_capacity).Text = "Capacity: " + stadium.Capacity;
            FindViewById<TextView>(Resource.Id.stadiumdetails_opened).Text = "Opened: " + stadium.Opened;
            FindViewById<TextView>(Resource.Id.stadiumdetails_renovated).Text = "Renovated: " + stadium.Renovated;
            Glide.With(this).Load(stadium.Imageurl).Into(FindViewById<ImageView>(Resource.Id.stadiumdetails_image));
        }
    }
}
