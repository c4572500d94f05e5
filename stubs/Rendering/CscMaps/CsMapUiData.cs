// Stand-in for the map control library's stored layout of an image map (kept as XML in the server map's UIData):
// map size, background image placement relative to it, and the snap grid.
using System.Drawing;

namespace Csc.Maps.ImageMap
{
    public class CsMapUiData
    {
        public SizeF Size { get; set; }

        public PointF RelativeImageLocation { get; set; }

        public SizeF RelativeImageSize { get; set; }

        public bool? ShowSnapGrid { get; set; }

        public PointF? SnapGridScaleVector { get; set; }
    }
}
