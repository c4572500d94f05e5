// Stand-in for the map library's background image placement of an image map (scene units).
using System.Windows;

namespace Csc.D2D.Maps.ImageMap
{
    public class MapBackground
    {
        public Point Location { get; set; }

        public Size Size { get; set; }

        public double Width => Size.Width;

        public double Height => Size.Height;

        public MapBackground Copy()
        {
            return new MapBackground { Location = Location, Size = Size };
        }
    }
}
