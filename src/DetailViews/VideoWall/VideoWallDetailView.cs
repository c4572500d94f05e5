/*
 * Runs a WinForms detail view for editing a video wall. The constructor subscribes to the video
 * wall controller's data updates, to edits in the property grid and to the view-model bind and
 * unbind events. When the controller reports new data, the selected items that supply UI
 * properties are shown together in the property grid, and their Updated subscriptions move from
 * the old set to the new one. Grid edits go back to the controller as an update request. Binding
 * fills the row and column lookups and ties the title, counts, commands, selection text and server
 * to the view model, and unbinding clears those bindings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Csc.D2D;
using Csc.D2D.VideoWall;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.VideoWall
{
    public class VideoWallDetailView : Garvanex.Controls.Controls.CscXtraView
    {
        /// <summary>
        /// UI property objects whose Updated events are currently subscribed. They are kept so the
        /// next data update can unsubscribe them. This is null until the first update.
        /// </summary>
        IList<IUiProperties> _uiProperties;

        public VideoWallDetailView()
        {
            InitializeComponent();

            _rowsLookupEdit.Properties.FormatForLookupEntry();
            _columnsLookupEdit.Properties.FormatForLookupEntry();
            
            // This must come after InitializeComponent, because VideoWallController reads
            // _VideoWall, which is created there.
            VideoWallController.DataUpdated += _mapController_Updated;
            _propertyGrid.CellValueChanged += _propertyGrid_CellValueChanged;

            VisibleChanged += VideoWallDetailView_VisibleChanged;

            _propertyGrid.DefaultUi();
            ViewModelBinding += VideoWallDetailView_ViewModelBinding;
            ViewModelUnbinding += VideoWallDetailView_ViewModelUnbinding;
        }

        /// <summary>
        /// Casts the hosted controller on every access, so it throws InvalidCastException if the
        /// host holds a controller of another type.
        /// </summary>
        public VideoWallController VideoWallController => (VideoWallController)_VideoWall.WfHost.Controller;

        private void _mapController_Updated(object sender, EventArgs e)
        {
            // Selected items that are not IUiPropertiesProvider are skipped, and providers that
            // return null are dropped. An empty selection yields an empty list.
            var properties = VideoWallController.SelectedItems.OfType<IUiPropertiesProvider>().Select(x => x.GetUiProperties()).Where(x => x != null).ToList();

            _propertyGrid.SelectedObjects = properties.Cast<object>().ToArray();
            _propertyGrid.BestFit();

            // The previous set is unsubscribed before the new one is subscribed. An object present
            // in both ends with exactly one handler, and objects that left the selection keep
            // none.
            if (_uiProperties != null && _uiProperties.Count > 0)
            {
                foreach (var prop in _uiProperties)
                {
                    prop.Updated -= UiPropertiesUpdated;
                }
            }

            foreach (var prop in properties)
            {
                prop.Updated += UiPropertiesUpdated;
            }

            _uiProperties = properties;
        }

        private void _propertyGrid_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // The update is requested inside the scope returned by Lock(). The using block
            // releases that scope even if RequestUpdate throws.
            using (_VideoWall.WfHost.Controller.Lock())
            {
                _VideoWall.WfHost.Controller.RequestUpdate();
            }
        }

        private void ColumnLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Repeats the UpdateRowCount(10) call made at binding, so the drop-down is sized again
            // whenever the column list changes.
            _columnsLookupEdit.Properties.UpdateRowCount(10);
        }

        private void RowLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            _rowsLookupEdit.Properties.UpdateRowCount(10);
        }

        private void UiPropertiesUpdated(object sender, EventArgs args)
        {
        }

        private void VideoWallDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // Throws InvalidCastException if the bound ViewModel is not a
            // VideoWallDetailViewModel.
            var viewModel = (VideoWallDetailViewModel)ViewModel;

            new RepositoryItemLookUpEditManager(_rowsLookupEdit.Properties).BindLookupEditSource(viewModel.RowLookup);
            _rowsLookupEdit.Properties.UpdateRowCount(10);
            new RepositoryItemLookUpEditManager(_columnsLookupEdit.Properties).BindLookupEditSource(viewModel.ColumnLookup);
            _columnsLookupEdit.Properties.UpdateRowCount(10);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);
            // One-way binding: the label only shows MaximumViewPortCount and never writes back.
            ControlBindings.AddOneWayBinding(_maxViewPorts, x => x.Text, viewModel, x => x.MaximumViewPortCount);
            ControlBindings.AddBinding(_rowsLookupEdit, x => x.EditValue, viewModel, x => x.RowCount);
            ControlBindings.AddBinding(_columnsLookupEdit, x => x.EditValue, viewModel, x => x.ColumnCount);
            ControlBindings.AddCommandBinding(_add, viewModel.AddCommand);
            ControlBindings.AddCommandBinding(_merge, viewModel.MergeCommand);
            ControlBindings.AddCommandBinding(_remove, viewModel.RemoveCommand);
            ControlBindings.AddOneWayBinding(_infoLabel, x => x.Text, viewModel, x => x.SelectionText);
            ControlBindings.BindResourceId(_server.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, viewModel.ChangeServerCommand);

            // These list handlers keep the drop-down row counts current when the view model's
            // lookup lists change after binding.
            viewModel.RowLookup.ListChanged += RowLookup_ListChanged;
            viewModel.ColumnLookup.ListChanged += ColumnLookup_ListChanged;

            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        private void VideoWallDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the bindings that were registered in VideoWallDetailView_ViewModelBinding.
            ControlBindings.Clear();
        }

        private void VideoWallDetailView_VisibleChanged(object sender, EventArgs e)
        {
            // A render is requested only when the view becomes visible. Hiding it does nothing.
            if (Visible)
                _VideoWall.WfHost.RequestRender();
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended and resumes it once all resources are
        /// applied. _gridSizeTable puts the rows lookup, the x label, the columns lookup, the
        /// equals label and the max-viewport label in one row. The top panel holds the video wall,
        /// the splitter and the right-hand property column.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoWallDetailView));
            _size = new Garvanex.Controls.UserControls.CscWrapper();
            _gridSizeTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _columnsLookupEdit = new Garvanex.Controls.Controls.CscLookupEdit();
            _rowsLookupEdit = new Garvanex.Controls.Controls.CscLookupEdit();
            _xLabel = new Garvanex.Controls.Controls.CscLabel();
            _equals = new Garvanex.Controls.Controls.CscLabel();
            _maxViewPorts = new Garvanex.Controls.Controls.CscLabel();
            _title = new Garvanex.Controls.UserControls.CscTextBox();
            _flowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            _server = new Garvanex.Controls.UserControls.CscIconEditBox();
            _VideoWallPanel = new System.Windows.Forms.Panel();
            _VideoWallTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _infoLabel = new Garvanex.Controls.Controls.CscLabel();
            _add = new Garvanex.Controls.Controls.CscSimpleButton();
            _remove = new Garvanex.Controls.Controls.CscSimpleButton();
            _merge = new Garvanex.Controls.Controls.CscSimpleButton();
            _videoWallTopPanel = new Garvanex.Controls.Controls.CscPanel();
            _VideoWall = new Garvanex.Controls.VideoWall.GarvanexVideoWall();
            _splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            _rightTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            _propertyGrid = new Garvanex.Controls.Grids.CustomPropertyGrid.CscPropertyGridControl();
            _propertiesLabel = new Garvanex.Controls.Controls.CscLabel();
            _size.Panel.SuspendLayout();
            _size.SuspendLayout();
            _gridSizeTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_columnsLookupEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rowsLookupEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).BeginInit();
            _flowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_server.IconTextEditProperties).BeginInit();
            _VideoWallPanel.SuspendLayout();
            _VideoWallTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_videoWallTopPanel).BeginInit();
            _videoWallTopPanel.SuspendLayout();
            _rightTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_propertyGrid).BeginInit();
            SuspendLayout();
            // 
            // _size
            // 
            resources.ApplyResources(_size, "_size");
            _size.Name = "_size";
            // 
            // _size.Panel
            // 
            resources.ApplyResources(_size.Panel, "_size.Panel");
            _size.Panel.Controls.Add(_gridSizeTable);
            _size.Panel.Name = "Panel";
            _size.PanelDockStyle = null;
            // 
            // _gridSizeTable
            // 
            resources.ApplyResources(_gridSizeTable, "_gridSizeTable");
            _gridSizeTable.Controls.Add(_columnsLookupEdit, 2, 0);
            _gridSizeTable.Controls.Add(_rowsLookupEdit, 0, 0);
            _gridSizeTable.Controls.Add(_xLabel, 1, 0);
            _gridSizeTable.Controls.Add(_equals, 3, 0);
            _gridSizeTable.Controls.Add(_maxViewPorts, 4, 0);
            _gridSizeTable.LineColor = System.Drawing.Color.Empty;
            _gridSizeTable.LineWidth = 0F;
            _gridSizeTable.Name = "_gridSizeTable";
            // 
            // _columnsLookupEdit
            // 
            _columnsLookupEdit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Compact;
            _columnsLookupEdit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(_columnsLookupEdit, "_columnsLookupEdit");
            _columnsLookupEdit.Name = "_columnsLookupEdit";
            _columnsLookupEdit.Properties.AutoHeight = (bool)resources.GetObject("_columnsLookupEdit.Properties.AutoHeight");
            _columnsLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("_columnsLookupEdit.Properties.Buttons"))});
            // 
            // _rowsLookupEdit
            // 
            _rowsLookupEdit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Compact;
            _rowsLookupEdit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LookupEdit;
            resources.ApplyResources(_rowsLookupEdit, "_rowsLookupEdit");
            _rowsLookupEdit.Name = "_rowsLookupEdit";
            _rowsLookupEdit.Properties.AutoHeight = (bool)resources.GetObject("_rowsLookupEdit.Properties.AutoHeight");
            _rowsLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("_rowsLookupEdit.Properties.Buttons"))});
            // 
            // _xLabel
            // 
            _xLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Compact;
            _xLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(_xLabel, "_xLabel");
            _xLabel.Name = "_xLabel";
            // 
            // _equals
            // 
            resources.ApplyResources(_equals, "_equals");
            _equals.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Compact;
            _equals.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            _equals.Name = "_equals";
            // 
            // _maxViewPorts
            // 
            _maxViewPorts.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Compact;
            _maxViewPorts.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(_maxViewPorts, "_maxViewPorts");
            _maxViewPorts.Name = "_maxViewPorts";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            // 
            // _flowLayout
            // 
            resources.ApplyResources(_flowLayout, "_flowLayout");
            _flowLayout.BackColor = System.Drawing.Color.Transparent;
            _flowLayout.Controls.Add(_title);
            _flowLayout.Controls.Add(_server);
            _flowLayout.Controls.Add(_size);
            _flowLayout.Name = "_flowLayout";
            // 
            // _server
            // 
            resources.ApplyResources(_server, "_server");
            _server.EditMaximumSize = new System.Drawing.Size(380, 0);
            _server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _server.IconTextEditProperties.Image = null;
            _server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _server.IconTextEditProperties.ReadOnly = true;
            _server.IsButtonVisible = true;
            _server.Name = "_server";
            // 
            // _VideoWallPanel
            // 
            resources.ApplyResources(_VideoWallPanel, "_VideoWallPanel");
            _VideoWallPanel.Controls.Add(_VideoWallTableLayout);
            _VideoWallPanel.Name = "_VideoWallPanel";
            // 
            // _VideoWallTableLayout
            // 
            resources.ApplyResources(_VideoWallTableLayout, "_VideoWallTableLayout");
            _VideoWallTableLayout.Controls.Add(_infoLabel, 3, 1);
            _VideoWallTableLayout.Controls.Add(_add, 0, 1);
            _VideoWallTableLayout.Controls.Add(_remove, 2, 1);
            _VideoWallTableLayout.Controls.Add(_merge, 1, 1);
            _VideoWallTableLayout.Controls.Add(_videoWallTopPanel, 0, 0);
            _VideoWallTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Content;
            _VideoWallTableLayout.LineColor = System.Drawing.Color.Empty;
            _VideoWallTableLayout.LineWidth = 0F;
            _VideoWallTableLayout.Name = "_VideoWallTableLayout";
            // 
            // _infoLabel
            // 
            _infoLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Title;
            _infoLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.InfoLabel;
            resources.ApplyResources(_infoLabel, "_infoLabel");
            _infoLabel.Name = "_infoLabel";
            // 
            // _add
            // 
            resources.ApplyResources(_add, "_add");
            _add.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Action;
            _add.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ToolbarButton;
            _add.Name = "_add";
            _add.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _remove
            // 
            resources.ApplyResources(_remove, "_remove");
            _remove.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Action;
            _remove.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ToolbarButton;
            _remove.Name = "_remove";
            _remove.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _merge
            // 
            resources.ApplyResources(_merge, "_merge");
            _merge.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Action;
            _merge.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ToolbarButton;
            _merge.Name = "_merge";
            _merge.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _videoWallTopPanel
            // 
            _videoWallTopPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _VideoWallTableLayout.SetColumnSpan(_videoWallTopPanel, 4);
            _videoWallTopPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
            _videoWallTopPanel.Controls.Add(_VideoWall);
            _videoWallTopPanel.Controls.Add(_splitter);
            _videoWallTopPanel.Controls.Add(_rightTableLayout);
            resources.ApplyResources(_videoWallTopPanel, "_videoWallTopPanel");
            _videoWallTopPanel.Name = "_videoWallTopPanel";
            // 
            // _VideoWall
            // 
            _VideoWall.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("_VideoWall.Appearance.BackColor");
            _VideoWall.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(_VideoWall, "_VideoWall");
            _VideoWall.Name = "_VideoWall";
            // 
            // _splitter
            // 
            resources.ApplyResources(_splitter, "_splitter");
            _splitter.Name = "_splitter";
            _splitter.TabStop = false;
            // 
            // _rightTableLayout
            // 
            resources.ApplyResources(_rightTableLayout, "_rightTableLayout");
            _rightTableLayout.Controls.Add(cscLine1, 0, 1);
            _rightTableLayout.Controls.Add(_propertyGrid, 0, 2);
            _rightTableLayout.Controls.Add(_propertiesLabel, 0, 0);
            _rightTableLayout.LineColor = System.Drawing.Color.Empty;
            _rightTableLayout.LineWidth = 0F;
            _rightTableLayout.Name = "_rightTableLayout";
            // 
            // cscLine1
            // 
            resources.ApplyResources(cscLine1, "cscLine1");
            cscLine1.LineWidth = 1;
            cscLine1.Name = "cscLine1";
            cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _propertyGrid
            // 
            _propertyGrid.AutoGenerateRows = true;
            resources.ApplyResources(_propertyGrid, "_propertyGrid");
            _propertyGrid.Name = "_propertyGrid";
            _propertyGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            _propertyGrid.OptionsView.AutoScaleBands = true;
            _propertyGrid.OptionsView.FixedLineWidth = 1;
            _propertyGrid.OptionsView.MinRowAutoHeight = 32;
            _propertyGrid.OptionsView.ShowHorzLines = false;
            _propertyGrid.OptionsView.ShowRootCategories = false;
            _propertyGrid.OptionsView.ShowVertLines = false;
            // 
            // _propertiesLabel
            // 
            _propertiesLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Title;
            _propertiesLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Header;
            resources.ApplyResources(_propertiesLabel, "_propertiesLabel");
            _propertiesLabel.Name = "_propertiesLabel";
            // 
            // VideoWallDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_VideoWallPanel);
            Controls.Add(_flowLayout);
            Name = "VideoWallDetailView";
            _size.Panel.ResumeLayout(false);
            _size.Panel.PerformLayout();
            _size.ResumeLayout(false);
            _size.PerformLayout();
            _gridSizeTable.ResumeLayout(false);
            _gridSizeTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_columnsLookupEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rowsLookupEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).EndInit();
            _flowLayout.ResumeLayout(false);
            _flowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_server.IconTextEditProperties).EndInit();
            _VideoWallPanel.ResumeLayout(false);
            _VideoWallPanel.PerformLayout();
            _VideoWallTableLayout.ResumeLayout(false);
            _VideoWallTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_videoWallTopPanel).EndInit();
            _videoWallTopPanel.ResumeLayout(false);
            _rightTableLayout.ResumeLayout(false);
            _rightTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_propertyGrid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _flowLayout;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscWrapper _size;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _gridSizeTable;
        private Garvanex.Controls.Controls.CscLookupEdit _columnsLookupEdit;
        private Garvanex.Controls.Controls.CscLookupEdit _rowsLookupEdit;
        private Garvanex.Controls.Controls.CscLabel _xLabel;
        private Garvanex.Controls.Controls.CscLabel _equals;
        private Garvanex.Controls.Controls.CscLabel _maxViewPorts;
        private Garvanex.Controls.UserControls.CscIconEditBox _server;
        private System.Windows.Forms.Panel _VideoWallPanel;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _VideoWallTableLayout;
        private Garvanex.Controls.Controls.CscLabel _infoLabel;
        private Garvanex.Controls.Controls.CscSimpleButton _add;
        private Garvanex.Controls.Controls.CscSimpleButton _remove;
        private Garvanex.Controls.Controls.CscSimpleButton _merge;
        private Garvanex.Controls.Controls.CscPanel _videoWallTopPanel;
        private Garvanex.Controls.VideoWall.GarvanexVideoWall _VideoWall;
        private Garvanex.Controls.Controls.CscSplitterControl _splitter;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _rightTableLayout;
        private Garvanex.Controls.UserControls.CscLine cscLine1;
        /// <summary>
        /// Its rows are generated from the objects assigned in _mapController_Updated.
        /// </summary>
        private Garvanex.Controls.Grids.CustomPropertyGrid.CscPropertyGridControl _propertyGrid;
        private Garvanex.Controls.Controls.CscLabel _propertiesLabel;
    }
}
