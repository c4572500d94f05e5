// Stand-in for the Direct2D scene library's controller of a motion exclusion grid: resizing keeps the exclusion
// of the cells that stay; the cells are toggled by the user's input from its event source.
using SharpDX;

namespace Csc.D2D.ExclusionGrid
{
    public class ExclusionGridController : GridController<ExclusionGridData, GridCell>, System.IDisposable
    {
        public ExclusionGridController(WfUiEventSource eventSource)
        {
            EventSource = eventSource;
        }

        public WfUiEventSource EventSource { get; }

        public bool IsDisposed { get; private set; }

        public void Resize(int columns, int rows)
        {
            SetGridSize(columns, rows);
        }

        /// <summary>
        /// Toggles the exclusion of the cell at (column, row).
        /// </summary>
        public void Toggle(int column, int row)
        {
            var cell = Data?.Items.Find(x => x.Cell.Contains(column, row));
            if (cell == null)
                return;
            cell.IsExcluded = !cell.IsExcluded;
            OnDataUpdated();
        }

        public void Dispose()
        {
            IsDisposed = true;
        }

        protected override GridCell CreateItem(Rectangle cell)
        {
            return new GridCell(cell, Data);
        }
    }
}
