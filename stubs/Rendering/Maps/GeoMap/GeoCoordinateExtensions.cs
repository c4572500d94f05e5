// Stand-in for the map library's conversions between scene points and geographic coordinates: the scene bounds
// span the whole world in the Web Mercator projection (longitude -180..180 across, latitude north to south down).
using System;
using System.Windows;

namespace Csc.Infrastructure.Ui
{
    public static class GeoCoordinateExtensions
    {
        private const double MaxLatitude = 85.05112878;

        /// <summary>
        /// The geographic coordinate of a scene point within the given scene bounds.
        /// </summary>
        public static GeoCoordinate PointToGeoCoordinate(this Point point, Rect bounds)
        {
            if (bounds.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0)
                return new GeoCoordinate();

            var x = (point.X - bounds.Left) / bounds.Width;
            var y = (point.Y - bounds.Top) / bounds.Height;
            var longitude = x * 360 - 180;
            var latitude = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y))) * 180 / Math.PI;
            return new GeoCoordinate(latitude, longitude);
        }

        /// <summary>
        /// The scene point of a geographic coordinate within the given scene bounds.
        /// </summary>
        public static Point GeoCoordinateToPoint(this GeoCoordinate coordinate, Rect bounds)
        {
            if (bounds.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0)
                return new Point();

            var latitude = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, coordinate.Latitude)) * Math.PI / 180;
            var x = (coordinate.Longitude + 180) / 360;
            var y = (1 - Math.Log(Math.Tan(latitude) + 1 / Math.Cos(latitude)) / Math.PI) / 2;
            return new Point(bounds.Left + x * bounds.Width, bounds.Top + y * bounds.Height);
        }

        /// <summary>
        /// The geographic coordinate of a scene point within the given scene bounds; without bounds, the default
        /// coordinate.
        /// </summary>
        public static GeoCoordinate ToGeoCoordinate(this Point point, Rect? bounds)
        {
            return bounds.HasValue ? point.PointToGeoCoordinate(bounds.Value) : new GeoCoordinate();
        }

        /// <summary>
        /// The scene point of a geographic coordinate within the given scene bounds; without bounds, the origin.
        /// </summary>
        public static Point ToPoint(this GeoCoordinate coordinate, Rect? bounds)
        {
            return bounds.HasValue ? coordinate.GeoCoordinateToPoint(bounds.Value) : new Point();
        }
    }
}
