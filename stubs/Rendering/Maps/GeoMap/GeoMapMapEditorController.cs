// Stand-in for the map library's editing controller of a geographic map: zoom level, position lock, the tile
// source, and notices when an item is clicked or hovered (raised through OnItemClicked/OnItemMouseOver).
using System;

namespace Csc.D2D.Maps.GeoMap
{
    public class GeoMapMapEditorController : MapEditorController
    {
        public GeoMapData Data => MapData as GeoMapData;

        public OsmData OsmData { get; } = new OsmData();

        public int ZoomLevel { get; set; } = 1;

        public bool LockPosition
        {
            get => Data?.LockPosition ?? false;
            set
            {
                if (Data != null)
                    Data.LockPosition = value;
            }
        }

        public event EventHandler<ItemEventArgs> ItemClicked;

        public event EventHandler<ItemEventArgs> ItemMouseOver;

        /// <summary>
        /// Goes back to the map's home position.
        /// </summary>
        public override void Reset()
        {
            var home = Data?.HomePosition;
            if (home != null)
            {
                ZoomLevel = home.Zoom;
                Data.CenterCoordinate = home.Coordinate;
                Data.ZoomLevel = home.Zoom;
                Data.RelativeZoom = home.RelativeZoom;
            }
            base.Reset();
        }

        public void OnItemClicked(MapItem item)
        {
            ItemClicked?.Invoke(this, new ItemEventArgs(item));
        }

        public void OnItemMouseOver(MapItem item)
        {
            ItemMouseOver?.Invoke(this, new ItemEventArgs(item));
        }

        public class ItemEventArgs : EventArgs
        {
            public ItemEventArgs(MapItem mapItem)
            {
                MapItem = mapItem;
            }

            public MapItem MapItem { get; }
        }
    }
}
