using Android.App;
using Android.Content;
using Android.OS;
using Mobile.Droid.Location;

namespace Mobile.Droid
{
    /// <summary>
    /// The app's start: it starts the location service.
    /// </summary>
    [Activity(MainLauncher = true)]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            StartService(new Intent(this, typeof(LocationService)).SetAction(Constants.ACTION_START_SERVICE));
        }
    }
}
