// Stand-in for the map library's map: its size in scene units, its items, and the view of it in a window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Csc.D2D.Maps
{
    public abstract class MapData : ISceneData, ISceneView, ICloneable, IUiPropertiesProvider
    {
        protected MapData()
        {
        }

        protected MapData(MapData other)
        {
            Size = other.Size;
            Offset = other.Offset;
            Zoom = other.Zoom;
            foreach (var item in other.Items)
            {
                var copy = (MapItem)item.Clone();
                copy.SceneData = this;
                Items.Add(copy);
            }
        }

        public Size Size { get; set; } = new Size(100, 100);

        public Rect Bounds => new Rect(new Point(0, 0), Size);

        public List<MapItem> Items { get; } = new List<MapItem>();

        public Vector Offset { get; set; }

        public double Zoom { get; set; } = 1;

        public TimeSpan RenderTime { get; set; }

        public IEnumerable<MapItem> GetAllItems()
        {
            return Items.ToList();
        }

        public virtual IScene GetScene(TimeSpan renderTime)
        {
            return new Scene(this, renderTime, Zoom);
        }

        public abstract object Clone();

        public virtual IUiProperties GetUiProperties()
        {
            return null;
        }
    }
}
