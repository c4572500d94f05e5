/*
 * A read-only, single-select grid of IndicatorStatesTableItem rows. It shows a filler column, a
 * fixed 32-pixel icon column drawn as HTML from the 16-pixel image store, and a 200-pixel title
 * column. A row appears only while its IsVisible is true. Binding points the grid handler at the
 * view model and the grid at its Items list; unbinding clears both.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;

using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public class IndicatorStatesTableView : CscXtraView
    {
        /// <summary>
        /// Builds the columns and the row-visibility rule in the constructor.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;

        protected readonly GridViewHandler GridViewHandler;

        private DevExpress.XtraGrid.Columns.GridColumn _iconColumn;

        private System.ComponentModel.IContainer components;

        protected Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;

        protected Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;

        private CscTableHeaderControl _header;

        public IndicatorStatesTableView()
        {
            this.InitializeComponent();
            this._gridView.DefaultUi();
            this.GridViewBinder = new GridViewBinder(this._gridView);
            // The visibility lambda casts every row to IndicatorStatesTableItem, so Items must
            // hold only that type.
            this.GridViewBinder.SetRowVisibility((object x) => ((IndicatorStatesTableItem)x).IsVisible).AddColumn((GridViewBinder c) => c.NewFillerColumn(0, "_dummy")).AddColumn((GridViewBinder c) => c.NewColumn<IndicatorStatesTableItem, string>(Garvanex.Controls.Grids.Helpers.GridColumnType.ImageList, null, 32, (IndicatorStatesTableItem x) => x.HtmlIcon, null).AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection).SetFixedWidth().Search(false).GetGridColumn(out this._iconColumn)).AddColumn((GridViewBinder c) => c.NewColumn<IndicatorStatesTableItem, string>(Garvanex.Shell.Properties.Resources.TitleColumn_Caption, 200, (IndicatorStatesTableItem x) => x.DisplayTitle));
            this._gridView.SingleSelect().Readonly().CapitalizeColumnCaptions();
            // Sorting is cleared and turned off, so rows keep the order of the Items list.
            this._gridView.ClearSorting();
            this._gridView.OptionsCustomization.AllowSort = false;
            this.GridViewHandler = new GridViewHandler(this._gridView);
            // _iconColumn is looked up again by its HtmlIcon accessor, after GetGridColumn has
            // already assigned it during AddColumn.
            this._iconColumn = this.GridViewBinder.GetColumn<IndicatorStatesTableItem, string>((IndicatorStatesTableItem x) => x.HtmlIcon);
            base.ViewModelBinding += this.IndicatorStatesTableView_ViewModelBinding;
            base.ViewModelUnbinding += this.IndicatorStatesTableView_ViewModelUnbinding;
        }

        private void IndicatorStatesTableView_ViewModelBinding(object sender, System.EventArgs e)
        {
            this.GridViewHandler.DataSource = (object)base.ViewModel;
            // The bound view model must be an IndicatorStatesTableViewModel, or this cast throws.
            this._grid.DataSource = (object)((IndicatorStatesTableViewModel)base.ViewModel).Items;
        }

        private void IndicatorStatesTableView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            this.GridViewHandler.DataSource = null;
            // Both data sources are set to null, so the grid stops reading the old view model's
            // list.
            this._grid.DataSource = null;
            base.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a section-mode header titled "Indicator states" above a grid whose main
        /// view is _gridView.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.Indicator.IndicatorStatesTableView));
            this._header = new Garvanex.Controls.UserControls.CscTableHeaderControl();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            ((System.ComponentModel.ISupportInitialize)this._grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._gridView).BeginInit();
            ((System.Windows.Forms.Control)this).SuspendLayout();
            componentResourceManager.ApplyResources(this._header, "_header");
            componentResourceManager.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Section;
            this._header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Section;
            this._header.HeaderOptions.IsFormHeader = false;
            this._header.HeaderOptions.Text = "Indicator states";
            ((Garvanex.Controls.UserControls.CscViewHeaderControl)this._header).IsButtonPanelVisible = true;
            this._header.IsFormHeader = false;
            ((System.Windows.Forms.Control)(object)this._header).Name = "_header";
            ((System.Windows.Forms.Control)(object)this._grid).Cursor = System.Windows.Forms.Cursors.Default;
            componentResourceManager.ApplyResources(this._grid, "_grid");
            this._grid.MainView = this._gridView;
            ((System.Windows.Forms.Control)(object)this._grid).Name = "_grid";
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
            {
                (DevExpress.XtraGrid.Views.Base.BaseView)this._gridView
            });
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._gridView.GridControl = this._grid;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this._gridView).HotTrackBackColor = System.Drawing.Color.Empty;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this._gridView).IsGroupHotTrackEnabled = true;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this._gridView).IsHotTrackEnabled = true;
            ((DevExpress.XtraGrid.Views.Grid.GridView)this._gridView).MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)this._grid);
            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)(object)this._header);
            ((System.Windows.Forms.Control)this).Name = "IndicatorStatesTableView";
            ((System.ComponentModel.ISupportInitialize)this._grid).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._gridView).EndInit();
            ((System.Windows.Forms.Control)this).ResumeLayout(false);
            ((System.Windows.Forms.Control)this).PerformLayout();
        }
    }
}
