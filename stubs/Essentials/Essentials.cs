// Stand-in for Xamarin.Essentials: the phone's screen, GPS and battery as the app reads them. Off a
// phone there are none, so the example or a test sets each of them.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo { get; set; }
    }

    public struct DisplayInfo
    {
        public DisplayInfo(double density)
        {
            Density = density;
        }

        /// <summary>
        /// Pixels per density-independent pixel: 1, 2, 3 and so on.
        /// </summary>
        public double Density { get; }
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public static class Geolocation
    {
        /// <summary>
        /// Where the device was last seen; null when it has no position yet.
        /// </summary>
        public static Location LastKnownLocation { get; set; }

        public static Task<Location> GetLastKnownLocationAsync()
        {
            return Task.FromResult(LastKnownLocation);
        }
    }

    public static class Battery
    {
        /// <summary>
        /// From 0 (empty) to 1 (full).
        /// </summary>
        public static double ChargeLevel { get; set; }
    }
}
