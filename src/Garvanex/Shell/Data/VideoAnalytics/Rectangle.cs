namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// A value type, so assigning a rectangle copies all four fields.
    /// </summary>
    internal struct Rectangle
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
