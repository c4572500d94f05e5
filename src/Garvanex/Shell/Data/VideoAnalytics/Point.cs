namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// A point given by X and Y coordinates of type double.
    /// </summary>
    internal class Point
    {
        public double X { get; set; }

        public double Y { get; set; }
    }
}
