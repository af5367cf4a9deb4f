/*
 * A geographic point given as latitude and longitude in double precision.
 */
namespace Common
{
    public class LatLng
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
