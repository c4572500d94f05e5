/*
 * A WinForms page pairs a view model, which owns one grid view model, with a view that shows that
 * grid's rows. The view's constructor builds the grid columns from EventsTableItem for the
 * Management database type and makes the grid read-only and multi-select. It then forwards header
 * search text to the view model's grid view model. When the view model is unbound, the bindings
 * and both grid data sources are cleared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.TableViews.EventsActions.Events;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    [Csc.Infrastructure.Bindings.View(typeof(EventsListView))]
    public class EventsPageViewModel : Csc.Infrastructure.Bindings.PageViewModel
    {
        public EventsPageViewModel()
        {
            // The grid view model is created once here and has no setter, so the view always works
            // with this same instance.
            EventsGridViewModel = new ResourcesGridViewModel();
        }

        public ResourcesGridViewModel EventsGridViewModel { get; }

        public TestMultiPageViewModel Parent { get; set; }
    }

    public partial class EventsListView : Garvanex.Controls.Controls.CscXtraView
    {
        public EventsListView()
        {
            InitializeComponent();

            _gridViewBinder = new GridViewBinder(_gridView);
            _gridViewShortKeyhandler = new GridViewShortKeyHandler(_gridView);

            _gridView.DefaultUi();
            _gridViewBinder.AddResourceColumns<EventsTableItem>(CentralServer.DatabaseType.Management);
            _gridView.Readonly().MultiSelect().CapitalizeColumnCaptions().ColumnAutoWidth(true);
            _gridViewHandler = new GridViewHandler(_gridView);
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
            ViewModelBinding += Control_ViewModelBinding;
            ViewModelUnbinding += Control_ViewModelUnbinding;
        }

        /// <summary>
        /// Clears the bindings first, then removes the data source from both the grid control and
        /// the grid handler, so neither keeps the old rows after unbinding.
        /// </summary>
        private void Control_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
            _grid.DataSource = null;
            _gridViewHandler.DataSource = null;
        }

        private void GridViewModel_Refreshed(object sender, EventArgs e)
        {
            // Reloads the grid's rows from its current data source, through SafeInvoke on the grid
            // control.
            _grid.SafeInvoke(() => { _grid.RefreshDataSource(); });
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            // A direct cast throws if ViewModel has another type; a null ViewModel passes the
            // cast, and the ?. then skips Search.
            var viewModel = (EventsPageViewModel)ViewModel;
            viewModel?.EventsGridViewModel.Search(e.SearchString);
        }

        private readonly GridViewBinder _gridViewBinder;
        private readonly GridViewHandler _gridViewHandler;
        private readonly GridViewShortKeyHandler _gridViewShortKeyhandler;

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the disposing path; the base call
            // always runs.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer

        private IContainer components = null;
        private CscBorder _commandPanelBorder;
        protected Garvanex.Controls.Layouts.CscTableLayoutPanel _topTable;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        private CscSimpleButton _newQuery;
        private Garvanex.Controls.UserControls.CscTableHeaderControl _header;
        private CscGridControl _grid;
        private CscGridView _gridView;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._commandPanelBorder = new Garvanex.Controls.UserControls.CscBorder();
            this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._newQuery = new Garvanex.Controls.Controls.CscSimpleButton();
            this._header = new Garvanex.Controls.UserControls.CscTableHeaderControl();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._commandPanelBorder.Panel.SuspendLayout();
            this._commandPanelBorder.SuspendLayout();
            this._topTable.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _commandPanelBorder
            // 
            this._commandPanelBorder.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._commandPanelBorder.Appearance.Options.UseBackColor = true;
            this._commandPanelBorder.AutoSize = true;
            this._commandPanelBorder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._commandPanelBorder.Borders = Garvanex.Controls.UserControls.Borders.Horizontal;
            this._commandPanelBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this._commandPanelBorder.Location = new System.Drawing.Point(0, 51);
            this._commandPanelBorder.Name = "_commandPanelBorder";
            // 
            // _commandPanelBorder.Panel
            // 
            this._commandPanelBorder.Panel.AutoSize = true;
            this._commandPanelBorder.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._commandPanelBorder.Panel.BackColor = System.Drawing.Color.Transparent;
            this._commandPanelBorder.Panel.Controls.Add(this._topTable);
            this._commandPanelBorder.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._commandPanelBorder.Panel.Location = new System.Drawing.Point(0, 0);
            this._commandPanelBorder.Panel.Margin = new System.Windows.Forms.Padding(0);
            this._commandPanelBorder.Panel.Name = "Panel";
            this._commandPanelBorder.Panel.Size = new System.Drawing.Size(815, 50);
            this._commandPanelBorder.Panel.TabIndex = 4;
            this._commandPanelBorder.Size = new System.Drawing.Size(815, 51);
            this._commandPanelBorder.TabIndex = 20;
            // 
            // _topTable
            // 
            this._topTable.AutoSize = true;
            this._topTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._topTable.ColumnCount = 3;
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.Dock = System.Windows.Forms.DockStyle.Top;
            this._topTable.Location = new System.Drawing.Point(0, 0);
            this._topTable.Margin = new System.Windows.Forms.Padding(0);
            this._topTable.MinimumSize = new System.Drawing.Size(190, 0);
            this._topTable.Name = "_topTable";
            this._topTable.RowCount = 1;
            this._topTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.Size = new System.Drawing.Size(815, 50);
            this._topTable.TabIndex = 7;
            // 
            // _rightActionLayout
            // 
            this._rightActionLayout.AutoSize = true;
            this._rightActionLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BorderLayout;
            this._rightActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightActionLayout.Location = new System.Drawing.Point(795, 0);
            this._rightActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._rightActionLayout.Name = "_rightActionLayout";
            this._rightActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._rightActionLayout.Size = new System.Drawing.Size(20, 50);
            this._rightActionLayout.TabIndex = 1;
            this._rightActionLayout.WrapContents = false;
            // 
            // _leftActionLayout
            // 
            this._leftActionLayout.AutoSize = true;
            this._leftActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._leftActionLayout.Controls.Add(this._newQuery);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BorderLayout;
            this._leftActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._leftActionLayout.Location = new System.Drawing.Point(0, 0);
            this._leftActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._leftActionLayout.Name = "_leftActionLayout";
            this._leftActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._leftActionLayout.Size = new System.Drawing.Size(130, 50);
            this._leftActionLayout.TabIndex = 0;
            this._leftActionLayout.WrapContents = false;
            // 
            // _newQuery
            // 
            this._newQuery.AutoSize = true;
            this._newQuery.CscControlProperties.ControlStyle = ((Garvanex.Controls.Helpers.ControlStyleKind)((((((Garvanex.Controls.Helpers.ControlStyleKind.DisplayCommand | Garvanex.Controls.Helpers.ControlStyleKind.Command)
                        | Garvanex.Controls.Helpers.ControlStyleKind.SwitchTogglePush)
                        | Garvanex.Controls.Helpers.ControlStyleKind.SwitchToggleRadio)
                        | Garvanex.Controls.Helpers.ControlStyleKind.Normal)
                        | Garvanex.Controls.Helpers.ControlStyleKind.PushButton)));
            this._newQuery.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Help;
            this._newQuery.Location = new System.Drawing.Point(15, 10);
            this._newQuery.Margin = new System.Windows.Forms.Padding(5);
            this._newQuery.MinimumSize = new System.Drawing.Size(100, 30);
            this._newQuery.Name = "_newQuery";
            this._newQuery.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._newQuery.Size = new System.Drawing.Size(100, 30);
            this._newQuery.TabIndex = 2;
            this._newQuery.Text = "New query";
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.ControlPanel.Visible = false;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.HeaderOptions.LineVisiblity = true;
            this._header.HeaderOptions.Text = "Events";
            this._header.IsButtonPanelVisible = false;
            this._header.LineVisiblity = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(815, 51);
            this._header.TabIndex = 19;
            this._header.Text = "Events";
            // 
            // _grid
            // 
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Location = new System.Drawing.Point(0, 102);
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.Size = new System.Drawing.Size(815, 274);
            this._grid.TabIndex = 21;
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._gridView.DrawGroupLines = false;
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.NoDataText = null;
            // 
            // EventsListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._commandPanelBorder);
            this.Controls.Add(this._header);
            this.Name = "EventsListView";
            this.Size = new System.Drawing.Size(815, 376);
            this._commandPanelBorder.Panel.ResumeLayout(false);
            this._commandPanelBorder.Panel.PerformLayout();
            this._commandPanelBorder.ResumeLayout(false);
            this._commandPanelBorder.PerformLayout();
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
