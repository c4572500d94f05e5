// Stand-in for the Direct2D scene library's editing controller of a grid scene: resizing the grid, merging the
// selected objects into one rectangle, splitting objects into single cells; every grid cell is covered by exactly
// one object. DataUpdated tells that the data changed, Updated that it must be drawn again.
using System;
using System.Collections.Generic;
using System.Linq;
using SharpDX;

namespace Csc.D2D
{
    public abstract class GridController<TData, TItem> : SceneController
        where TData : GridSceneData<TItem>
        where TItem : GridCellItem
    {
        private readonly List<TItem> _selectedItems = new List<TItem>();

        public TData Data { get; private set; }

        protected override ISceneData SceneData => Data;

        public IList<TItem> SelectedItems => _selectedItems;

        public event EventHandler DataUpdated;

        public void SetData(TData data)
        {
            Data = data;
            _selectedItems.Clear();
            RequestUpdate();
        }

        public void Select(IEnumerable<TItem> items)
        {
            _selectedItems.Clear();
            _selectedItems.AddRange(items.Where(x => Data != null && Data.Items.Contains(x)));
            RequestUpdate();
        }

        /// <summary>
        /// Sets the grid size: objects reaching outside it are split into their cells inside it, and uncovered cells
        /// get single-cell objects.
        /// </summary>
        public void SetGridSize(int columns, int rows)
        {
            if (Data == null)
                return;
            Data.GridSize = new Size2(columns, rows);
            var bounds = new Rectangle(0, 0, columns, rows);
            foreach (var item in Data.Items.ToList())
            {
                if (bounds.Contains(item.Cell))
                    continue;
                Data.Items.Remove(item);
                _selectedItems.Remove(item);
                foreach (var cell in Cells(item.Cell).Where(x => bounds.Contains(x.X, x.Y)))
                    Data.Items.Add(CreateItem(new Rectangle(cell.X, cell.Y, 1, 1)));
            }
            Fill();
            OnDataUpdated();
        }

        /// <summary>
        /// Makes every grid cell covered by an object (single-cell objects for the uncovered ones).
        /// </summary>
        public void Normalize()
        {
            Fill();
        }

        /// <summary>
        /// Replaces the selected objects by one covering their bounding rectangle, when that rectangle holds
        /// nothing else.
        /// </summary>
        public void Merge()
        {
            if (Data == null || _selectedItems.Count < 2)
                return;
            var union = _selectedItems.Select(x => x.Cell).Aggregate(Rectangle.Union);
            if (Data.Items.Except(_selectedItems).Any(x => x.Cell.Intersects(union)))
                return;
            var merged = Merge(_selectedItems.ToList(), union);
            foreach (var item in _selectedItems)
                Data.Items.Remove(item);
            Data.Items.Add(merged);
            _selectedItems.Clear();
            _selectedItems.Add(merged);
            OnDataUpdated();
        }

        /// <summary>
        /// Splits the selected objects into single-cell objects.
        /// </summary>
        public void Unmerge()
        {
            if (Data == null)
                return;
            var split = new List<TItem>();
            foreach (var item in _selectedItems.Where(x => x.Cell.Width > 1 || x.Cell.Height > 1).ToList())
            {
                Data.Items.Remove(item);
                foreach (var cell in Cells(item.Cell))
                {
                    var single = CreateItem(new Rectangle(cell.X, cell.Y, 1, 1));
                    Data.Items.Add(single);
                    split.Add(single);
                }
                _selectedItems.Remove(item);
            }
            _selectedItems.AddRange(split);
            OnDataUpdated();
        }

        /// <summary>
        /// Redraws after the data was changed from outside.
        /// </summary>
        public void Update()
        {
            RequestUpdate();
        }

        protected abstract TItem CreateItem(Rectangle cell);

        protected virtual TItem Merge(IList<TItem> items, Rectangle cell)
        {
            var merged = CreateItem(cell);
            merged.Title = items.Select(x => x.Title).FirstOrDefault(x => !string.IsNullOrEmpty(x));
            return merged;
        }

        protected void Fill()
        {
            if (Data == null)
                return;
            for (var row = 0; row < Data.Height; row++)
            {
                for (var column = 0; column < Data.Width; column++)
                {
                    if (!Data.IsCovered(column, row))
                        Data.Items.Add(CreateItem(new Rectangle(column, row, 1, 1)));
                }
            }
        }

        protected virtual void OnDataUpdated()
        {
            DataUpdated?.Invoke(this, EventArgs.Empty);
            RequestUpdate();
        }

        private static IEnumerable<Point> Cells(Rectangle rectangle)
        {
            for (var y = rectangle.Top; y < rectangle.Bottom; y++)
                for (var x = rectangle.Left; x < rectangle.Right; x++)
                    yield return new Point(x, y);
        }
    }
}
