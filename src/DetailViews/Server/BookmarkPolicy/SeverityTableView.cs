/*
 * Shows the severity rows as a single-select, read-only grid beneath a table header, with a color
 * icon column and a severity name column. Columns are defined once in the constructor through
 * GridViewBinder, after InitializeComponent has created the grid view. When a
 * SeverityTableViewModel is bound, its Items list becomes the grid's data source and the view
 * model goes to the grid handler. Unbinding clears both and the control bindings.
 */
using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using CentralServer;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;


namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    public class SeverityTableView : CscXtraView
    {
        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;
        private GridColumn _iconColumn;
        private IContainer components;
        protected CscGridControl _grid;
        protected CscGridView _gridView;
        private CscTableHeaderControl _header;

        public SeverityTableView()
        {
            InitializeComponent();
            _gridView.DefaultUi();

            // Row visibility reads SeverityTableItem.IsVisible, which always returns true, so
            // every row is shown. The columns are a filler, a 32-wide fixed icon column drawn as
            // HTML from the shared image store and left out of search, and a 200-wide severity
            // column showing enum display names.
            GridViewBinder = new GridViewBinder(_gridView)
              .SetRowVisibility(x => ((SeverityTableItem)x).IsVisible)
              .AddColumn(c => c.NewFillerColumn(0))
              .AddColumn(
                  c =>
                  c.NewColumn<SeverityTableItem, string>(GridColumnType.HtmlText, null, 32, x => x.HtmlIcon, null)
                      .AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
                      .SetFixedWidth()
                      .Search(false)
                      .GetGridColumn(out _iconColumn))
              .AddColumn(
                  c =>
                  c.NewColumn<SeverityTableItem, Severity>(Resources.SeverityColumn_Caption, 200, x => x.Severity)
                      .FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            _gridView.SingleSelect().Readonly().CapitalizeColumnCaptions();
            // Sorting is cleared and disabled so rows always appear in list order, which is the
            // order the page view model uses when it inserts a new row after the current one by
            // position.
            _gridView.ClearSorting();
            _gridView.OptionsCustomization.AllowSort = false;

            GridViewHandler = new GridViewHandler(_gridView);

            _iconColumn = GridViewBinder.GetColumn<SeverityTableItem, string>(x => x.HtmlIcon);

            ViewModelBinding += IndicatorStatesTableView_ViewModelBinding;
            ViewModelUnbinding += IndicatorStatesTableView_ViewModelUnbinding;
        }

        private void IndicatorStatesTableView_ViewModelBinding(object sender, System.EventArgs e)
        {
            GridViewHandler.DataSource = ViewModel;
            // Assumes a SeverityTableViewModel is bound; any other type throws
            // InvalidCastException here.
            _grid.DataSource = ((SeverityTableViewModel)ViewModel).Items;
        }

        private void IndicatorStatesTableView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            GridViewHandler.DataSource = null;
            // Clearing the data source stops the grid from holding on to the old Items list.
            _grid.DataSource = null;
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SeverityTableView));
            _header = new CscTableHeaderControl();
            _grid = new CscGridControl();
            _gridView = new CscGridView();
            ((ISupportInitialize)_grid).BeginInit();
            ((ISupportInitialize)_gridView).BeginInit();
            SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(_header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Table;
            _header.HeaderOptions.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Table;
            _header.HeaderOptions.IsFormHeader = false;
            _header.HeaderOptions.Text = "Bookmark severities";
            _header.IsButtonPanelVisible = true;
            _header.IsFormHeader = false;
            _header.Name = "_header";
            // 
            // _grid
            // 
            _grid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(_grid, "_grid");
            _grid.MainView = _gridView;
            _grid.Name = "_grid";
            _grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { _gridView });
            // 
            // _gridView
            // 
            _gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _gridView.GridControl = _grid;
            _gridView.HotTrackBackColor = Color.Empty;
            _gridView.IsGroupHotTrackEnabled = true;
            _gridView.IsHotTrackEnabled = true;
            _gridView.MinRowHeight = 0;
            _gridView.Name = "_gridView";
            _gridView.NoDataText = null;
            // 
            // SeverityTableView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_grid);
            Controls.Add(_header);
            Name = "SeverityTableView";
            ((ISupportInitialize)_grid).EndInit();
            ((ISupportInitialize)_gridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
