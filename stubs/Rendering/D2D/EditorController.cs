// Stand-in for the Direct2D scene library's editing controller of a scene: selection, adding, moving and removing
// objects (removal can be vetoed through DeletingItem), hit tests and context commands; client points map to scene
// points through the data's ISceneView. It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Csc.D2D
{
    public class EditorController<TData, TItem> : SceneController, IDisposable
        where TData : class, IItemsSceneData<TItem>
        where TItem : class, IEditableItem
    {
        private readonly List<TItem> _selectedItems = new List<TItem>();

        public TData Data { get; private set; }

        protected override ISceneData SceneData => Data;

        public IList<TItem> SelectedItems => _selectedItems;

        public event EventHandler ItemsCollectionUpdated;

        public event EventHandler SelectionChanged;

        public event EventHandler<ItemEventArgs> DeletingItem;

        public bool IsDisposed { get; private set; }

        public void SetData(TData data)
        {
            Data = data;
            _selectedItems.Clear();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            RequestUpdate();
        }

        public void AddItem(TItem item)
        {
            if (Data == null || item == null)
                return;
            if (item is SceneItem sceneItem)
                sceneItem.SceneData = Data;
            Data.Items.Add(item);
            ItemsCollectionUpdated?.Invoke(this, EventArgs.Empty);
            RequestUpdate();
        }

        /// <summary>
        /// Adds item with its location at the scene point shown at clientPoint.
        /// </summary>
        public void AddItem(TItem item, System.Drawing.Point clientPoint)
        {
            var target = Helpers.TransformClientPoint(Data, HelpersD2D.ToPoint(clientPoint));
            item.Move(target - item.Location);
            AddItem(item);
        }

        /// <summary>
        /// Removes item unless a DeletingItem handler disallows it.
        /// </summary>
        public void RemoveItem(TItem item)
        {
            if (Data == null || item == null || !Data.Items.Contains(item))
                return;
            var args = new ItemEventArgs(item);
            DeletingItem?.Invoke(this, args);
            if (!args.AllowDelete)
                return;
            Data.Items.Remove(item);
            if (_selectedItems.Remove(item))
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            ItemsCollectionUpdated?.Invoke(this, EventArgs.Empty);
            RequestUpdate();
        }

        public void Select(TItem item)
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

        /// <summary>
        /// Selects the first object when none is selected.
        /// </summary>
        public void EnsureSelection()
        {
            if (_selectedItems.Count == 0 && Data != null && Data.Items.Count > 0)
                Select(Data.Items[0]);
        }

        /// <summary>
        /// True when the client point lies in the scene.
        /// </summary>
        public bool HitTest(System.Drawing.Point clientPoint)
        {
            return Data != null && Data.Bounds.Contains(Helpers.TransformClientPoint(Data, HelpersD2D.ToPoint(clientPoint)));
        }

        /// <summary>
        /// The topmost object whose bounds hold the client point, or null.
        /// </summary>
        public TItem ItemAt(System.Drawing.Point clientPoint)
        {
            if (Data == null)
                return null;
            var point = Helpers.TransformClientPoint(Data, HelpersD2D.ToPoint(clientPoint));
            return Data.Items.Reverse().FirstOrDefault(x => x.GetBounds().Contains(point));
        }

        /// <summary>
        /// Delete for the object under the point.
        /// </summary>
        public Command[] GetCommands(System.Drawing.Point clientPoint)
        {
            return ItemAt(clientPoint) == null ? new Command[0] : new[] { new Command("Delete", true) };
        }

        public void ExecuteCommand(Command command, System.Drawing.Point clientPoint)
        {
            var item = ItemAt(clientPoint);
            if (item != null && command?.Id == "Delete")
                RemoveItem(item);
        }

        /// <summary>
        /// The part of move that keeps the object's bounds inside the scene.
        /// </summary>
        public Vector CalculateMove(TItem item, Vector move)
        {
            if (Data == null)
                return move;
            var bounds = item.GetBounds();
            var scene = Data.Bounds;
            var dx = Clamp(move.X, scene.Left - bounds.Left, scene.Right - bounds.Right);
            var dy = Clamp(move.Y, scene.Top - bounds.Top, scene.Bottom - bounds.Bottom);
            return new Vector(dx, dy);
        }

        public void MoveItem(TItem item, Vector move)
        {
            item.Move(CalculateMove(item, move));
            RequestUpdate();
        }

        public void Dispose()
        {
            IsDisposed = true;
            _selectedItems.Clear();
        }

        private static double Clamp(double value, double min, double max)
        {
            if (min > max)
                return value;
            return Math.Min(Math.Max(value, min), max);
        }

        public class ItemEventArgs : EventArgs
        {
            public ItemEventArgs(TItem item)
            {
                Item = item;
            }

            public TItem Item { get; }

            public bool AllowDelete { get; set; } = true;
        }
    }
}
