/*
 * Shows severity entries in a read-only, single-select grid below a table header. The constructor
 * builds the columns through GridViewBinder: a filler column, an HTML icon column drawn from the
 * 16-pixel image store, and a severity text column formatted by enum display name. Rows whose
 * IsVisible is false are hidden. Binding a SeverityTableViewModel makes its Items the grid's data
 * source, and unbinding clears both data sources and the control bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration
{
    public class SeverityTableView : Garvanex.Controls.Controls.CscXtraView
    {
        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;
        private GridColumn m_iconColumn;
        private IContainer components;
        protected CscGridControl _grid;
        protected CscGridView _gridView;
        private CscTableHeaderControl _header;

        #region Constructors

        public SeverityTableView()
        {
            InitializeComponent();
            _gridView.DefaultUi();

            GridViewBinder = new GridViewBinder(_gridView);
            // Rows are hidden through each item's IsVisible flag rather than removed from the
            // list.
            GridViewBinder.SetRowVisibility(x => ((SeverityTableItem)x).IsVisible)
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewColumn<SeverityTableItem, string>(GridColumnType.String, null, 32, x => x.HtmlIcon)
                    .AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .GetGridColumn(out m_iconColumn))
                .AddColumn(c => c.NewTextColumn<SeverityTableItem, AccessControlSeverities>(Resources.SeverityColumn_Caption, 200, x => x.Severity)
                    .FormatWith(Garvanex.Shell.Globals.Formatters.EnumDisplayNameFormatter));

            _gridView.SingleSelect()
                .Readonly()
                .CapitalizeColumnCaptions();
            // Sorting is cleared and user sorting turned off, so rows keep the order of the Items
            // list.
            _gridView.ClearSorting();

            _gridView.OptionsCustomization.AllowSort = false;
            GridViewHandler = new GridViewHandler(_gridView);
            // Fetches the icon column again from the binder, replacing the value stored by
            // GetGridColumn above.
            m_iconColumn = GridViewBinder.GetColumn<SeverityTableItem, string>(x => x.HtmlIcon);

            ViewModelBinding += IndicatorStatesTableView_ViewModelBinding;
            ViewModelUnbinding += IndicatorStatesTableView_ViewModelUnbinding;
        }

        private void IndicatorStatesTableView_ViewModelBinding(object sender, EventArgs e)
        {
            GridViewHandler.DataSource = ViewModel;
            // The cast assumes a SeverityTableViewModel is bound; any other type throws
            // InvalidCastException here.
            _grid.DataSource = ((SeverityTableViewModel)ViewModel).Items;
        }

        private void IndicatorStatesTableView_ViewModelUnbinding(object sender, EventArgs e)
        {
            GridViewHandler.DataSource = null;
            _grid.DataSource = null;
            // Also drops control bindings registered against the previous view model.
            ControlBindings.Clear();
        }

        #endregion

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
            var resources = new ComponentResourceManager(typeof(SeverityTableView));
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
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Table;
            _header.HeaderOptions.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Table;
            _header.HeaderOptions.IsFormHeader = false;
            _header.HeaderOptions.Text = "Severity levels of the security system items";
            _header.IsButtonPanelVisible = false;
            _header.IsFormHeader = false;
            _header.Name = "_header";
            // 
            // _grid
            // 
            _grid.Cursor = Cursors.Default;
            resources.ApplyResources(_grid, "_grid");
            _grid.MainView = _gridView;
            _grid.Name = "_grid";
            _grid.ViewCollection.AddRange(new BaseView[] { _gridView });
            // 
            // _gridView
            // 
            _gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _gridView.BorderStyle = BorderStyles.NoBorder;
            _gridView.DrawGroupLines = false;
            _gridView.EnableInvertSelection = null;
            _gridView.GridControl = _grid;
            _gridView.HotTrackBackColor = Color.Empty;
            _gridView.IsGroupHotTrackEnabled = true;
            _gridView.IsHotTrackEnabled = true;
            _gridView.MaxRowHeight = 0;
            _gridView.MinRowHeight = 0;
            _gridView.Name = "_gridView";
            _gridView.NoDataText = null;
            _gridView.QuickSearchGridColumn = null;
            // 
            // SeverityTableView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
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
