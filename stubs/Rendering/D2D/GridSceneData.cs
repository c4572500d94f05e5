// Stand-in for the Direct2D scene library's grid scene: its objects over a grid of GridSize cells (one scene unit
// per cell).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SharpDX;

namespace Csc.D2D
{
    public class GridSceneData<TItem> : ISceneData where TItem : GridCellItem
    {
        public Size2 GridSize { get; set; }

        public int Width => GridSize.Width;

        public int Height => GridSize.Height;

        public Rect Bounds => new Rect(0, 0, GridSize.Width, GridSize.Height);

        public List<TItem> Items { get; } = new List<TItem>();

        public TimeSpan RenderTime { get; set; }

        public IScene GetScene(TimeSpan renderTime)
        {
            return new Scene(this, renderTime, 1);
        }

        /// <summary>
        /// True when cell (column, row) lies in some object's rectangle.
        /// </summary>
        public bool IsCovered(int column, int row)
        {
            return Items.Any(x => x.Cell.Contains(column, row));
        }
    }
}
