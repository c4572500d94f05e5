// Stand-in for the video management server's Overlay data: where and how a channel item is drawn, in units of the
// picture.

using System.Collections.Generic;
using System.Windows;

namespace CentralServer
{
    public class Overlay
    {
        public Rect Position { get; set; }

        /// <summary>
        /// The corners of a polygon shape; null for a rectangle (Position).
        /// </summary>
        public List<Point> ShapePoints { get; set; }

        public int ArgbColorBackground { get; set; }

        public int ArgbColorForeground { get; set; }

        public double FontSize { get; set; }

        public string FontName { get; set; }

        public string Label { get; set; }

        public bool IsLabelSet { get; set; }
    }
}
