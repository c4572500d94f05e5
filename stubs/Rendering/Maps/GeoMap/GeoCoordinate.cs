// Stand-in for the map library's geographic coordinate (degrees).
namespace Csc.Infrastructure.Ui
{
    public struct GeoCoordinate
    {
        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public override string ToString() => $"{Latitude:0.######}, {Longitude:0.######}";
    }
}
