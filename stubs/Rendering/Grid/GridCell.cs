// Stand-in for the Direct2D scene library's motion exclusion grid cell: excluded from motion detection or not.
using Csc.D2D;
using SharpDX;

namespace Csc.D2D.ExclusionGrid
{
    public class GridCell : GridCellItem
    {
        public GridCell(Rectangle cell, ExclusionGridData data) : base(cell, data)
        {
        }

        public GridCell(GridCell other) : base(other)
        {
            IsExcluded = other.IsExcluded;
        }

        public bool IsExcluded { get; set; }

        public override object Clone()
        {
            return new GridCell(this);
        }
    }
}
