using Csc.Infrastructure.Tools.Formatters;

namespace Garvanex.Shell.Views.TableViews
{
    partial class TableColumnsPageView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableColumnsPageView));
            var defaultFormatter1 = new DefaultFormatter();
            var defaultFormatter2 = new DefaultFormatter();
            var defaultFormatter3 = new DefaultFormatter();
            _header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            _scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            tableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _rightCommandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            _addButon = new Garvanex.Controls.Controls.CscSimpleButton();
            line5 = new Garvanex.Controls.UserControls.CscLine();
            _leftCommandFlowLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _up = new Garvanex.Controls.Controls.CscSimpleButton();
            _removeButton = new Garvanex.Controls.Controls.CscSimpleButton();
            _down = new Garvanex.Controls.Controls.CscSimpleButton();
            _freezeButton = new Garvanex.Controls.Controls.CscSimpleButton();
            line4 = new Garvanex.Controls.UserControls.CscLine();
            line1 = new Garvanex.Controls.UserControls.CscLine();
            line2 = new Garvanex.Controls.UserControls.CscLine();
            line3 = new Garvanex.Controls.UserControls.CscLine();
            _leftHeading = new Garvanex.Controls.UserControls.CscHeading2();
            _rightHeading = new Garvanex.Controls.UserControls.CscHeading2();
            _availableGridControl = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            _availableGridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            _rightTitle = new Garvanex.Controls.Grids.CustomGrid.CscAutoFillGridColumn();
            _selectedGridControl = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            _selectedGridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            _leftTitle = new Garvanex.Controls.Grids.CustomGrid.CscAutoFillGridColumn();
            _leftFreeze = new Garvanex.Controls.Grids.CustomGrid.CscAutoFillGridColumn();
            _scrollable.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            _rightCommandFlowLayout.SuspendLayout();
            _leftCommandFlowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_availableGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_availableGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_selectedGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_selectedGridView)).BeginInit();
            SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(_header, "_header");
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ViewHeading;
            _header.IsFormHeader = true;
            _header.Name = "_header";
            // 
            // _scrollable
            // 
            _scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            _scrollable.Panel.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(_scrollable, "_scrollable");
            _scrollable.Name = "_scrollable";
            _scrollable.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(_rightCommandFlowLayout, 2, 4);
            tableLayoutPanel1.Controls.Add(line5, 1, 4);
            tableLayoutPanel1.Controls.Add(_leftCommandFlowLayout, 0, 4);
            tableLayoutPanel1.Controls.Add(line4, 1, 2);
            tableLayoutPanel1.Controls.Add(line1, 0, 3);
            tableLayoutPanel1.Controls.Add(line2, 0, 1);
            tableLayoutPanel1.Controls.Add(line3, 1, 0);
            tableLayoutPanel1.Controls.Add(_leftHeading, 0, 0);
            tableLayoutPanel1.Controls.Add(_rightHeading, 2, 0);
            tableLayoutPanel1.Controls.Add(_availableGridControl, 2, 2);
            tableLayoutPanel1.Controls.Add(_selectedGridControl, 0, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _rightCommandFlowLayout
            // 
            resources.ApplyResources(_rightCommandFlowLayout, "_rightCommandFlowLayout");
            _rightCommandFlowLayout.Controls.Add(_addButon);
            _rightCommandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            _rightCommandFlowLayout.Name = "_rightCommandFlowLayout";
            // 
            // _addButon
            // 
            resources.ApplyResources(_addButon, "_addButon");
            _addButon.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Cta;
            _addButon.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Single;
            _addButon.Name = "_addButon";
            _addButon.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // line5
            // 
            resources.ApplyResources(line5, "line5");
            line5.LineWidth = 1;
            line5.Name = "line5";
            line5.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _leftCommandFlowLayout
            // 
            resources.ApplyResources(_leftCommandFlowLayout, "_leftCommandFlowLayout");
            _leftCommandFlowLayout.Controls.Add(_up, 1, 0);
            _leftCommandFlowLayout.Controls.Add(_removeButton, 0, 0);
            _leftCommandFlowLayout.Controls.Add(_down, 2, 0);
            _leftCommandFlowLayout.Controls.Add(_freezeButton, 3, 0);
            _leftCommandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            _leftCommandFlowLayout.Name = "_leftCommandFlowLayout";
            // 
            // _up
            // 
            resources.ApplyResources(_up, "_up");
            _up.AutoWidthInLayoutControl = true;
            _up.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolStrip;
            _up.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Single;
            _up.Image = Garvanex.Shell.Images.icon_16_shevron_up;
            _up.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            _up.Name = "_up";
            // 
            // _removeButton
            // 
            resources.ApplyResources(_removeButton, "_removeButton");
            _removeButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Cta;
            _removeButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Single;
            _removeButton.Name = "_removeButton";
            _removeButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _down
            // 
            resources.ApplyResources(_down, "_down");
            _down.AutoWidthInLayoutControl = true;
            _down.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolStrip;
            _down.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Single;
            _down.Image = Garvanex.Shell.Images.icon_16_shevron_down;
            _down.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            _down.Name = "_down";
            // 
            // _freezeButton
            // 
            resources.ApplyResources(_freezeButton, "_freezeButton");
            _freezeButton.AutoWidthInLayoutControl = true;
            _freezeButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolStrip;
            _freezeButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Single;
            _freezeButton.Image = Garvanex.Shell.Images.icon_16_column_freeze_on;
            _freezeButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            _freezeButton.Name = "_freezeButton";
            // 
            // line4
            // 
            resources.ApplyResources(line4, "line4");
            line4.LineWidth = 1;
            line4.Name = "line4";
            line4.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // line1
            // 
            resources.ApplyResources(line1, "line1");
            tableLayoutPanel1.SetColumnSpan(line1, 3);
            line1.LineWidth = 1;
            line1.Name = "line1";
            line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // line2
            // 
            resources.ApplyResources(line2, "line2");
            tableLayoutPanel1.SetColumnSpan(line2, 3);
            line2.LineWidth = 1;
            line2.Name = "line2";
            line2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // line3
            // 
            resources.ApplyResources(line3, "line3");
            line3.LineWidth = 1;
            line3.Name = "line3";
            line3.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // _leftHeading
            // 
            resources.ApplyResources(_leftHeading, "_leftHeading");
            _leftHeading.IsLineVisible = false;
            _leftHeading.Name = "_leftHeading";
            // 
            // _rightHeading
            // 
            resources.ApplyResources(_rightHeading, "_rightHeading");
            _rightHeading.IsLineVisible = false;
            _rightHeading.Name = "_rightHeading";
            // 
            // _availableGridControl
            // 
            resources.ApplyResources(_availableGridControl, "_availableGridControl");
            _availableGridControl.MainView = _availableGridView;
            _availableGridControl.Name = "_availableGridControl";
            _availableGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        _availableGridView});
            // 
            // _availableGridView
            // 
            _availableGridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _availableGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _availableGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        _rightTitle});
            _availableGridView.GridControl = _availableGridControl;
            _availableGridView.HotTrackBackColor = System.Drawing.Color.Empty;
            _availableGridView.IsGroupHotTrackEnabled = true;
            _availableGridView.IsHotTrackEnabled = true;
            _availableGridView.MinRowHeight = 0;
            _availableGridView.Name = "_availableGridView";
            // 
            // _rightTitle
            // 
            resources.ApplyResources(_rightTitle, "_rightTitle");
            _rightTitle.CustomComparer = null;
            _rightTitle.CustomSortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            defaultFormatter1.Name = null;
            _rightTitle.DisplayFormatter = defaultFormatter1;
            _rightTitle.IsAutoFill = false;
            _rightTitle.IsSearchable = true;
            _rightTitle.IsSystemColumn = false;
            _rightTitle.MaxBestFitWidth = 200;
            _rightTitle.Name = "_rightTitle";
            _rightTitle.OptionsColumn.AllowEdit = false;
            _rightTitle.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _rightTitle.OptionsColumn.AllowMove = false;
            _rightTitle.OptionsColumn.AllowShowHide = false;
            _rightTitle.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _rightTitle.OptionsColumn.ReadOnly = true;
            _rightTitle.OptionsColumn.ShowInCustomizationForm = false;
            _rightTitle.OptionsColumn.ShowInExpressionEditor = false;
            _rightTitle.SearchFormat = null;
            _rightTitle.SearchFormatter = defaultFormatter1;
            // 
            // _selectedGridControl
            // 
            resources.ApplyResources(_selectedGridControl, "_selectedGridControl");
            _selectedGridControl.MainView = _selectedGridView;
            _selectedGridControl.Name = "_selectedGridControl";
            _selectedGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        _selectedGridView});
            // 
            // _selectedGridView
            // 
            _selectedGridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _selectedGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _selectedGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        _leftTitle,
        _leftFreeze});
            _selectedGridView.GridControl = _selectedGridControl;
            _selectedGridView.HotTrackBackColor = System.Drawing.Color.Empty;
            _selectedGridView.IsGroupHotTrackEnabled = true;
            _selectedGridView.IsHotTrackEnabled = true;
            _selectedGridView.MinRowHeight = 0;
            _selectedGridView.Name = "_selectedGridView";
            // 
            // _leftTitle
            // 
            resources.ApplyResources(_leftTitle, "_leftTitle");
            _leftTitle.CustomComparer = null;
            _leftTitle.CustomSortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            defaultFormatter2.Name = null;
            _leftTitle.DisplayFormatter = defaultFormatter2;
            _leftTitle.IsAutoFill = false;
            _leftTitle.IsSearchable = true;
            _leftTitle.IsSystemColumn = false;
            _leftTitle.MaxBestFitWidth = 200;
            _leftTitle.Name = "_leftTitle";
            _leftTitle.OptionsColumn.AllowEdit = false;
            _leftTitle.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _leftTitle.OptionsColumn.AllowMove = false;
            _leftTitle.OptionsColumn.AllowShowHide = false;
            _leftTitle.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _leftTitle.OptionsColumn.ReadOnly = true;
            _leftTitle.OptionsColumn.ShowInCustomizationForm = false;
            _leftTitle.OptionsColumn.ShowInExpressionEditor = false;
            _leftTitle.OptionsFilter.AllowAutoFilter = false;
            _leftTitle.OptionsFilter.AllowFilter = false;
            _leftTitle.SearchFormat = null;
            _leftTitle.SearchFormatter = defaultFormatter2;
            // 
            // _leftFreeze
            // 
            resources.ApplyResources(_leftFreeze, "_leftFreeze");
            _leftFreeze.CustomComparer = null;
            _leftFreeze.CustomSortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            defaultFormatter3.Name = null;
            _leftFreeze.DisplayFormatter = defaultFormatter3;
            _leftFreeze.IsAutoFill = false;
            _leftFreeze.IsSearchable = true;
            _leftFreeze.IsSystemColumn = false;
            _leftFreeze.MaxBestFitWidth = 50;
            _leftFreeze.Name = "_leftFreeze";
            _leftFreeze.OptionsColumn.AllowEdit = false;
            _leftFreeze.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _leftFreeze.OptionsColumn.AllowMove = false;
            _leftFreeze.OptionsColumn.AllowShowHide = false;
            _leftFreeze.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            _leftFreeze.OptionsColumn.ReadOnly = true;
            _leftFreeze.OptionsColumn.ShowInCustomizationForm = false;
            _leftFreeze.OptionsColumn.ShowInExpressionEditor = false;
            _leftFreeze.OptionsFilter.AllowAutoFilter = false;
            _leftFreeze.OptionsFilter.AllowFilter = false;
            _leftFreeze.SearchFormat = null;
            _leftFreeze.SearchFormatter = defaultFormatter3;
            // 
            // TableColumnsPageView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_scrollable);
            Controls.Add(_header);
            Name = "TableColumnsPageView";
            _scrollable.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            _rightCommandFlowLayout.ResumeLayout(false);
            _rightCommandFlowLayout.PerformLayout();
            _leftCommandFlowLayout.ResumeLayout(false);
            _leftCommandFlowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_availableGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_availableGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_selectedGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_selectedGridView)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel tableLayoutPanel1;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightCommandFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _addButon;
        private Garvanex.Controls.UserControls.CscLine line5;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _leftCommandFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _removeButton;
        private Garvanex.Controls.UserControls.CscLine line4;
        private Garvanex.Controls.UserControls.CscLine line1;
        private Garvanex.Controls.UserControls.CscLine line2;
        private Garvanex.Controls.UserControls.CscLine line3;
        protected Garvanex.Controls.UserControls.CscHeading2 _leftHeading;
        protected Garvanex.Controls.UserControls.CscHeading2 _rightHeading;
        private Garvanex.Controls.Controls.CscSimpleButton _up;
        private Garvanex.Controls.Controls.CscSimpleButton _down;
        private Garvanex.Controls.Controls.CscSimpleButton _freezeButton;
        private Garvanex.Controls.Grids.CustomGrid.CscGridControl _availableGridControl;
        private Garvanex.Controls.Grids.CustomGrid.CscGridView _availableGridView;
        private Garvanex.Controls.Grids.CustomGrid.CscAutoFillGridColumn _rightTitle;
        private Garvanex.Controls.Grids.CustomGrid.CscGridControl _selectedGridControl;
        private Garvanex.Controls.Grids.CustomGrid.CscGridView _selectedGridView;
        private Garvanex.Controls.Grids.CustomGrid.CscAutoFillGridColumn _leftTitle;
        private Garvanex.Controls.Grids.CustomGrid.CscAutoFillGridColumn _leftFreeze;
    }
}
