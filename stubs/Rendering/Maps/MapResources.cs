// Stand-in for the map library's device resources of a map: the map's bitmaps, the slippy map tiles source and the
// attribution text layout. The stand-in makes no device resources, so AttributionTextLayout stays null.
using System.Collections.Generic;
using SharpDX.DirectWrite;

namespace Csc.D2D.Maps
{
    public class MapResources : SceneResources
    {
        /// <summary>
        /// The binary data (background images…) the map's items draw, by name.
        /// </summary>
        public Dictionary<string, CentralServer.BinaryData> BinaryDatas { get; set; } = new Dictionary<string, CentralServer.BinaryData>();

        public object SlippyMapData { get; set; }

        public TextLayout AttributionTextLayout { get; set; }
    }
}
