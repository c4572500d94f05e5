using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;

namespace Csc.Views.Grids
{
    /// <summary>
    /// Base of the views that show their model in a grid under a header: owns the header
    /// (<c>_header</c>), the grid (<c>_grid</c>) that fills the rest of the view and its view
    /// (<c>_gridView</c>). The bound view model's rows, current row and selection are shown by the
    /// grid view's handler.
    /// </summary>
    public class TableView : CscXtraView
    {
        protected CscTableHeaderControl _header;
        protected CscGridControl _grid;
        protected CscGridView _gridView;

        public TableView()
        {
            _header = new CscTableHeaderControl { Name = "_header", Dock = DockStyle.Top };
            _grid = new CscGridControl { Name = "_grid", Dock = DockStyle.Fill };
            _gridView = new CscGridView { Name = "_gridView" };

            ((System.ComponentModel.ISupportInitialize)_grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_gridView).BeginInit();
            SuspendLayout();

            _grid.MainView = _gridView;

            // The grid is added first so that the docked header keeps the top edge.
            Controls.Add(_grid);
            Controls.Add(_header);

            ((System.ComponentModel.ISupportInitialize)_grid).EndInit();
            ((System.ComponentModel.ISupportInitialize)_gridView).EndInit();
            ResumeLayout(false);
        }

        protected GridViewBinder GridViewBinder => _gridView.GridViewBinder;

        protected GridViewHandler GridViewHandler => _gridView.GridViewHandler;

        /// <summary>
        /// Shows only the rows that match the search text.
        /// </summary>
        public void Search(string criteria)
        {
            GridViewBinder.SetSearchString(criteria);
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            GridViewHandler.DataSource = ViewModel;
        }

        protected override void UnbindViewModel()
        {
            GridViewHandler.DataSource = null;
            base.UnbindViewModel();
        }
    }
}
