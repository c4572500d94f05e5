namespace Garvanex.Shell.Views.DetailViews.Event
{
    partial class ScheduledEventDetailView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduledEventDetailView));
            this.garvanexTableHeaderControl1 = new Garvanex.Controls.UserControls.CscTableHeaderControl();
            this.Panel = new Garvanex.Controls.Controls.CscPanel();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._periodical = new Garvanex.Controls.UserControls.CscCheckBox();
            this._eventType = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._scheduled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._source = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._scheduledTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this.garvanexGridView1 = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._userCalendar = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._scheduleControlTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._leftFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._addProfileButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._editProfileButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._rightFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._removeProfileButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._interval = new Garvanex.Controls.UserControls.CscTextBox();
            this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._periodical.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventType.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scheduled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this._scheduledTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garvanexGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userCalendar.IconTextEditProperties)).BeginInit();
            this._scheduleControlTable.SuspendLayout();
            this._leftFlowLayout.SuspendLayout();
            this._rightFlowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._interval.TextEditProperties)).BeginInit();
            this.Scrollable.Panel.SuspendLayout();
            this.Scrollable.SuspendLayout();
            this.SuspendLayout();
            // 
            // garvanexTableHeaderControl1
            // 
            resources.ApplyResources(this.garvanexTableHeaderControl1, "garvanexTableHeaderControl1");
            // 
            // garvanexTableHeaderControl1.Panel
            // 
            resources.ApplyResources(this.garvanexTableHeaderControl1.ControlPanel, "garvanexTableHeaderControl1.Panel");
            this.garvanexTableHeaderControl1.ControlPanel.Name = "Panel";
            this.garvanexTableHeaderControl1.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Module;
            this.garvanexTableHeaderControl1.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Module;
            this.garvanexTableHeaderControl1.HeaderOptions.IsFormHeader = false;
            this.garvanexTableHeaderControl1.HeaderOptions.LineVisiblity = new System.Nullable<bool>(false);
            this.garvanexTableHeaderControl1.HeaderOptions.Text = "Event schedule";
            this.garvanexTableHeaderControl1.IsButtonPanelVisible = false;
            this.garvanexTableHeaderControl1.IsFormHeader = false;
            this.garvanexTableHeaderControl1.LineVisiblity = new System.Nullable<bool>(false);
            this.garvanexTableHeaderControl1.Name = "garvanexTableHeaderControl1";
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BindMinimumSizeToParent = true;
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this._table);
            this.Panel.Name = "Panel";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._periodical, 0, 3);
            this._table.Controls.Add(this._eventType, 0, 0);
            this._table.Controls.Add(this._scheduled, 0, 5);
            this._table.Controls.Add(this._source, 0, 2);
            this._table.Controls.Add(this._title, 0, 1);
            this._table.Controls.Add(this._scheduledTable, 0, 6);
            this._table.Controls.Add(this._interval, 0, 4);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _periodical
            // 
            resources.ApplyResources(this._periodical, "_periodical");
            this._periodical.Checked = false;
            this._periodical.CheckEditProperties.Caption = resources.GetString("_periodical.CheckEditProperties.Caption");
            this._periodical.CheckEditProperties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._periodical.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._periodical.IsDescriptionVisible = true;
            this._periodical.Name = "_periodical";
            // 
            // _eventType
            // 
            resources.ApplyResources(this._eventType, "_eventType");
            this._eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._eventType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._eventType.IconTextEditProperties.Image = null;
            this._eventType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._eventType.IconTextEditProperties.ReadOnly = true;
            this._eventType.IsButtonVisible = true;
            this._eventType.Name = "_eventType";
            // 
            // _scheduled
            // 
            resources.ApplyResources(this._scheduled, "_scheduled");
            this._scheduled.Checked = false;
            this._scheduled.CheckEditProperties.Caption = resources.GetString("_scheduled.CheckEditProperties.Caption");
            this._scheduled.CheckEditProperties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._scheduled.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._scheduled.IsDescriptionVisible = true;
            this._scheduled.Name = "_scheduled";
            // 
            // _source
            // 
            resources.ApplyResources(this._source, "_source");
            this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._source.IconTextEditProperties.Image = null;
            this._source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._source.IconTextEditProperties.ReadOnly = true;
            this._source.IsButtonVisible = true;
            this._source.Name = "_source";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _scheduledTable
            // 
            resources.ApplyResources(this._scheduledTable, "_scheduledTable");
            this._scheduledTable.Controls.Add(this._grid, 0, 2);
            this._scheduledTable.Controls.Add(this._userCalendar, 0, 0);
            this._scheduledTable.Controls.Add(this._scheduleControlTable, 0, 3);
            this._scheduledTable.Controls.Add(this.garvanexTableHeaderControl1, 0, 1);
            this._scheduledTable.DrawLines = true;
            this._scheduledTable.LineColor = System.Drawing.Color.Empty;
            this._scheduledTable.LineWidth = 0F;
            this._scheduledTable.Name = "_scheduledTable";
            // 
            // _grid
            // 
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._grid, "_grid");
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView,
            this.garvanexGridView1});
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
            this._gridView.MaxRowHeight = 0;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.NoDataText = null;
            this._gridView.QuickSearchGridColumn = null;
            // 
            // garvanexGridView1
            // 
            this.garvanexGridView1.AllowGroupSelectionWhenNoChildrenSelected = false;
            this.garvanexGridView1.DrawGroupLines = false;
            this.garvanexGridView1.GridControl = this._grid;
            this.garvanexGridView1.HotTrackBackColor = System.Drawing.Color.Empty;
            this.garvanexGridView1.IsGroupHotTrackEnabled = true;
            this.garvanexGridView1.IsHotTrackEnabled = true;
            this.garvanexGridView1.MaxRowHeight = 0;
            this.garvanexGridView1.MinRowHeight = 0;
            this.garvanexGridView1.Name = "garvanexGridView1";
            this.garvanexGridView1.NoDataText = null;
            this.garvanexGridView1.QuickSearchGridColumn = null;
            // 
            // _userCalendar
            // 
            resources.ApplyResources(this._userCalendar, "_userCalendar");
            this._userCalendar.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._userCalendar.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._userCalendar.IconTextEditProperties.Image = null;
            this._userCalendar.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._userCalendar.IconTextEditProperties.ReadOnly = true;
            this._userCalendar.IsButtonVisible = true;
            this._userCalendar.Name = "_userCalendar";
            // 
            // _scheduleControlTable
            // 
            resources.ApplyResources(this._scheduleControlTable, "_scheduleControlTable");
            this._scheduleControlTable.Controls.Add(this._leftFlowLayout, 0, 0);
            this._scheduleControlTable.Controls.Add(this._rightFlowLayout, 1, 0);
            this._scheduleControlTable.LineColor = System.Drawing.Color.Empty;
            this._scheduleControlTable.LineWidth = 0F;
            this._scheduleControlTable.Name = "_scheduleControlTable";
            // 
            // _leftFlowLayout
            // 
            resources.ApplyResources(this._leftFlowLayout, "_leftFlowLayout");
            this._leftFlowLayout.Controls.Add(this._addProfileButton);
            this._leftFlowLayout.Controls.Add(this._editProfileButton);
            this._leftFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.NoStyle;
            this._leftFlowLayout.Name = "_leftFlowLayout";
            // 
            // _addProfileButton
            // 
            resources.ApplyResources(this._addProfileButton, "_addProfileButton");
            this._addProfileButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SubButtonStyle;
            this._addProfileButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SubButton;
            this._addProfileButton.Name = "_addProfileButton";
            this._addProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _editProfileButton
            // 
            resources.ApplyResources(this._editProfileButton, "_editProfileButton");
            this._editProfileButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SubButtonStyle;
            this._editProfileButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SubButton;
            this._editProfileButton.Name = "_editProfileButton";
            this._editProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _rightFlowLayout
            // 
            resources.ApplyResources(this._rightFlowLayout, "_rightFlowLayout");
            this._rightFlowLayout.Controls.Add(this._removeProfileButton);
            this._rightFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.NoStyle;
            this._rightFlowLayout.Name = "_rightFlowLayout";
            // 
            // _removeProfileButton
            // 
            resources.ApplyResources(this._removeProfileButton, "_removeProfileButton");
            this._removeProfileButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SubButtonStyle;
            this._removeProfileButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SubButton;
            this._removeProfileButton.Name = "_removeProfileButton";
            this._removeProfileButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _interval
            // 
            resources.ApplyResources(this._interval, "_interval");
            this._interval.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._interval.Name = "_interval";
            this._interval.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_interval.TextEditProperties.AutoHeight")));
            // 
            // Scrollable
            // 
            this.Scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.Panel.Controls.Add(this.Panel);
            // 
            // ScheduledEventDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "ScheduledEventDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._periodical.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventType.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scheduled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this._scheduledTable.ResumeLayout(false);
            this._scheduledTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garvanexGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userCalendar.IconTextEditProperties)).EndInit();
            this._scheduleControlTable.ResumeLayout(false);
            this._scheduleControlTable.PerformLayout();
            this._leftFlowLayout.ResumeLayout(false);
            this._leftFlowLayout.PerformLayout();
            this._rightFlowLayout.ResumeLayout(false);
            this._rightFlowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._interval.TextEditProperties)).EndInit();
            this.Scrollable.Panel.ResumeLayout(false);
            this.Scrollable.Panel.PerformLayout();
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        protected Garvanex.Controls.UserControls.CscIconEditBox _eventType;
        private Garvanex.Controls.UserControls.CscIconEditBox _source;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscCheckBox _scheduled;
        private Garvanex.Controls.UserControls.CscTextBox _interval;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _scheduledTable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _scheduleControlTable;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _addProfileButton;
        private Garvanex.Controls.Controls.CscSimpleButton _editProfileButton;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _removeProfileButton;
        private Garvanex.Controls.Controls.CscScrollableControl Scrollable;
        private Garvanex.Controls.UserControls.CscCheckBox _periodical;
        private Garvanex.Controls.UserControls.CscTableHeaderControl garvanexTableHeaderControl1;
        private Garvanex.Controls.UserControls.CscIconEditBox _userCalendar;
        private Garvanex.Controls.Controls.CscPanel Panel;
        private Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;
        private Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;
        private Garvanex.Controls.Grids.CustomGrid.CscGridView garvanexGridView1;
    }
}
