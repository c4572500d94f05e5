// Stand-in for the video management server's MotionGrid data: the cells of a channel's picture in which motion is
// detected (true) or ignored (false), row by row.

using System.Linq;

namespace CentralServer
{
    public class MotionGrid
    {
        public const int DefaultWidth = 32;

        public const int DefaultHeight = 24;

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// Width * Height cells, row by row: cell (x, y) at y * Width + x.
        /// </summary>
        public bool[] DataArray { get; set; }

        /// <summary>
        /// A grid of the default size that detects motion everywhere.
        /// </summary>
        public static MotionGrid CreateDefault()
        {
            return new MotionGrid
            {
                Width = DefaultWidth,
                Height = DefaultHeight,
                DataArray = Enumerable.Repeat(true, DefaultWidth * DefaultHeight).ToArray()
            };
        }
    }
}
