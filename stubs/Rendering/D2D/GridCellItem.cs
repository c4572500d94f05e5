// Stand-in for the Direct2D scene library's object of a grid scene: a rectangle of grid cells (column, row,
// columns, rows) in its grid data.
using SharpDX;

namespace Csc.D2D
{
    public abstract class GridCellItem : SceneItem
    {
        protected GridCellItem(Rectangle cell, ISceneData data)
        {
            Cell = cell;
            SceneData = data;
        }

        protected GridCellItem(GridCellItem other) : base(other)
        {
            Cell = other.Cell;
        }

        public Rectangle Cell { get; set; }
    }
}
