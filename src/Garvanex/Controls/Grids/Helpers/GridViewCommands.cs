using System;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// The commands a table header offers for its grid: collapse or expand all groups.
    /// <see cref="IsCollapsed"/> remembers the last choice, so regrouping keeps it.
    /// </summary>
    public class GridViewCommands
    {
        private readonly GridView _gridView;

        public GridViewCommands(GridView gridView)
        {
            _gridView = gridView ?? throw new ArgumentNullException(nameof(gridView));
        }

        public bool IsCollapsed { get; private set; }

        public void CollapseAll()
        {
            IsCollapsed = true;
            _gridView.CollapseAllGroups();
        }

        public void ExpandAll()
        {
            IsCollapsed = false;
            _gridView.ExpandAllGroups();
        }
    }
}
