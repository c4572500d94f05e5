// Stand-in for the map library's editing controller: keeps the map, the selection and the items, hit-tests client
// points against item locations, and moves items in scene units. It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Csc.D2D.Maps
{
    public class MapEditorController : SceneController, IMapEditorController
    {
        /// <summary>
        /// How far (client units) from an item's location a point still hits it.
        /// </summary>
        public const double HitRadius = 16;

        private readonly List<MapItem> _selectedItems = new List<MapItem>();

        public MapData MapData { get; private set; }

        protected override ISceneData SceneData => MapData;

        public IList<MapItem> SelectedItems => _selectedItems;

        public event EventHandler Touched;

        public event EventHandler ItemsCollectionUpdated;

        public event EventHandler SelectionChanged;

        public virtual void SetData(MapData data)
        {
            MapData = data;
            _selectedItems.Clear();
            RequestUpdate();
        }

        public void AddItem(MapItem item)
        {
            if (MapData == null)
                return;
            item.SceneData = MapData;
            MapData.Items.Add(item);
            ItemsCollectionUpdated?.Invoke(this, EventArgs.Empty);
            Touch();
            RequestUpdate();
        }

        public void AddItem(MapItem item, System.Drawing.Point clientPoint)
        {
            item.Location = Helpers.TransformClientPoint(MapData, HelpersD2D.ToPoint(clientPoint));
            AddItem(item);
        }

        public void Select(MapItem item)
        {
            _selectedItems.Clear();
            if (item != null)
                _selectedItems.Add(item);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            RequestUpdate();
        }

        public void ClearSelection()
        {
            Select(null);
        }

        public void RemoveSelectedItems()
        {
            if (MapData == null || _selectedItems.Count == 0)
                return;
            foreach (var item in _selectedItems)
                MapData.Items.Remove(item);
            _selectedItems.Clear();
            ItemsCollectionUpdated?.Invoke(this, EventArgs.Empty);
            Touch();
            RequestUpdate();
        }

        /// <summary>
        /// True when the client point lies on the map.
        /// </summary>
        public bool HitTest(System.Drawing.Point clientPoint)
        {
            if (MapData == null)
                return false;
            return MapData.Bounds.Contains(Helpers.TransformClientPoint(MapData, HelpersD2D.ToPoint(clientPoint)));
        }

        /// <summary>
        /// The item nearest to the client point within HitRadius, or null.
        /// </summary>
        public MapItem ItemAt(System.Drawing.Point clientPoint)
        {
            if (MapData == null)
                return null;
            var point = HelpersD2D.ToPoint(clientPoint);
            return MapData.Items
                .Where(x => x.IsVisible)
                .Select(x => new { Item = x, Distance = (Helpers.TransformPoint(MapData, x.Location) - point).Length })
                .Where(x => x.Distance <= HitRadius)
                .OrderBy(x => x.Distance)
                .Select(x => x.Item)
                .FirstOrDefault();
        }

        /// <summary>
        /// Delete for the item under the point.
        /// </summary>
        public Command[] GetCommands(System.Drawing.Point clientPoint)
        {
            var item = ItemAt(clientPoint);
            return item == null ? new Command[0] : new[] { new Command("Delete", true) };
        }

        public void ExecuteCommand(Command command, System.Drawing.Point clientPoint)
        {
            var item = ItemAt(clientPoint);
            if (item == null || command?.Id != "Delete")
                return;
            Select(item);
            RemoveSelectedItems();
        }

        /// <summary>
        /// The part of move that keeps the item on the map.
        /// </summary>
        public Vector CalculateMove(MapItem item, Vector move)
        {
            if (MapData == null)
                return move;
            var bounds = MapData.Bounds;
            var target = item.Location + move;
            var x = Math.Min(Math.Max(target.X, bounds.Left), bounds.Right);
            var y = Math.Min(Math.Max(target.Y, bounds.Top), bounds.Bottom);
            return new Point(x, y) - item.Location;
        }

        public void MoveItem(MapItem item, Vector move)
        {
            item.Location += CalculateMove(item, move);
            Touch();
            RequestUpdate();
        }

        public void Touch()
        {
            Touched?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the whole map in the client rectangle.
        /// </summary>
        public virtual void Fit()
        {
            if (MapData == null || MapData.Size.Width <= 0 || MapData.Size.Height <= 0 || ClientRect.IsEmpty)
                return;
            MapData.Offset = new Vector(0, 0);
            MapData.Zoom = Math.Min(ClientRect.Width / MapData.Size.Width, ClientRect.Height / MapData.Size.Height);
            RequestUpdate();
        }

        /// <summary>
        /// Shows the map one to one from its origin.
        /// </summary>
        public virtual void Reset()
        {
            if (MapData == null)
                return;
            MapData.Offset = new Vector(0, 0);
            MapData.Zoom = 1;
            RequestUpdate();
        }
    }
}
