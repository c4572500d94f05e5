namespace Garvanex.Shell.Views.DetailViews.Channel
{
    partial class MotionDetectorDetailView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionDetectorDetailView));
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel5 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel6 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel7 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel8 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel9 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel10 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel11 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            this._sensitivityWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._sensitivityTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._sensitivityTrackBar = new Garvanex.Controls.Controls.CscTrackBarControl();
            this._sensitivity = new Garvanex.Controls.Controls.CscTextEdit();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._isLowResolutionCheckbox = new Garvanex.Controls.UserControls.CscCheckBox();
            this._timeIntervalDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._modelBox = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._exclusionGrid = new Garvanex.Controls.Controls.CscSimpleButton();
            this._sensitivityWrapper.Panel.SuspendLayout();
            this._sensitivityWrapper.SuspendLayout();
            this._sensitivityTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivity.Properties)).BeginInit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isLowResolutionCheckbox.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeIntervalDetailedTextbox.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _sensitivityWrapper
            // 
            resources.ApplyResources(this._sensitivityWrapper, "_sensitivityWrapper");
            this._sensitivityWrapper.Name = "_sensitivityWrapper";
            // 
            // _sensitivityWrapper.Panel
            // 
            resources.ApplyResources(this._sensitivityWrapper.Panel, "_sensitivityWrapper.Panel");
            this._sensitivityWrapper.Panel.Controls.Add(this._sensitivityTable);
            this._sensitivityWrapper.Panel.Name = "Panel";
            this._sensitivityWrapper.PanelDockStyle = null;
            // 
            // _sensitivityTable
            // 
            resources.ApplyResources(this._sensitivityTable, "_sensitivityTable");
            this._sensitivityTable.Controls.Add(this._sensitivityTrackBar, 0, 0);
            this._sensitivityTable.Controls.Add(this._sensitivity, 1, 0);
            this._sensitivityTable.LineColor = System.Drawing.Color.Empty;
            this._sensitivityTable.LineWidth = 0F;
            this._sensitivityTable.Name = "_sensitivityTable";
            // 
            // _sensitivityTrackBar
            // 
            resources.ApplyResources(this._sensitivityTrackBar, "_sensitivityTrackBar");
            this._sensitivityTrackBar.Name = "_sensitivityTrackBar";
            this._sensitivityTrackBar.Properties.AutoSize = false;
            this._sensitivityTrackBar.Properties.LabelAppearance.Options.UseTextOptions = true;
            this._sensitivityTrackBar.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(trackBarLabel1, "trackBarLabel1");
            resources.ApplyResources(trackBarLabel2, "trackBarLabel2");
            trackBarLabel2.Value = 10;
            resources.ApplyResources(trackBarLabel3, "trackBarLabel3");
            trackBarLabel3.Value = 20;
            resources.ApplyResources(trackBarLabel4, "trackBarLabel4");
            trackBarLabel4.Value = 30;
            resources.ApplyResources(trackBarLabel5, "trackBarLabel5");
            trackBarLabel5.Value = 40;
            resources.ApplyResources(trackBarLabel6, "trackBarLabel6");
            trackBarLabel6.Value = 50;
            resources.ApplyResources(trackBarLabel7, "trackBarLabel7");
            trackBarLabel7.Value = 60;
            resources.ApplyResources(trackBarLabel8, "trackBarLabel8");
            trackBarLabel8.Value = 70;
            resources.ApplyResources(trackBarLabel9, "trackBarLabel9");
            trackBarLabel9.Value = 80;
            resources.ApplyResources(trackBarLabel10, "trackBarLabel10");
            trackBarLabel10.Value = 90;
            resources.ApplyResources(trackBarLabel11, "trackBarLabel11");
            trackBarLabel11.Value = 100;
            this._sensitivityTrackBar.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel1,
            trackBarLabel2,
            trackBarLabel3,
            trackBarLabel4,
            trackBarLabel5,
            trackBarLabel6,
            trackBarLabel7,
            trackBarLabel8,
            trackBarLabel9,
            trackBarLabel10,
            trackBarLabel11});
            this._sensitivityTrackBar.Properties.LookAndFeel.SkinName = "GARVANEX Default";
            this._sensitivityTrackBar.Properties.Maximum = 1000;
            this._sensitivityTrackBar.Properties.ShowLabels = true;
            this._sensitivityTrackBar.Properties.ShowValueToolTip = true;
            this._sensitivityTrackBar.Properties.TickFrequency = 10;
            // 
            // _sensitivity
            // 
            this._sensitivity.CscControlProperties.ControlStyle = (Garvanex.Controls.Helpers.ControlStyleKind)3;
            this._sensitivity.CscControlProperties.UiStyleConrtollerStyle = (Garvanex.Controls.Helpers.StyleControllers.Style)7;
            resources.ApplyResources(this._sensitivity, "_sensitivity");
            this._sensitivity.Name = "_sensitivity";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._sensitivityWrapper, 0, 2);
            this._table.Controls.Add(this._isLowResolutionCheckbox, 0, 3);
            this._table.Controls.Add(this._timeIntervalDetailedTextbox, 0, 1);
            this._table.Controls.Add(this._modelBox, 0, 0);
            this._table.Controls.Add(this._exclusionGrid, 0, 4);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _isLowResolutionCheckbox
            // 
            resources.ApplyResources(this._isLowResolutionCheckbox, "_isLowResolutionCheckbox");
            this._isLowResolutionCheckbox.Checked = false;
            this._isLowResolutionCheckbox.CheckEditProperties.Caption = resources.GetString("_isLowResolutionCheckbox.CheckEditProperties.Caption");
            this._isLowResolutionCheckbox.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._isLowResolutionCheckbox.IsDescriptionVisible = true;
            this._isLowResolutionCheckbox.Name = "_isLowResolutionCheckbox";
            // 
            // _timeIntervalDetailedTextbox
            // 
            resources.ApplyResources(this._timeIntervalDetailedTextbox, "_timeIntervalDetailedTextbox");
            this._timeIntervalDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._timeIntervalDetailedTextbox.Name = "_timeIntervalDetailedTextbox";
            // 
            // _modelBox
            // 
            resources.ApplyResources(this._modelBox, "_modelBox");
            this._modelBox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._modelBox.Name = "_modelBox";
            // 
            // _exclusionGrid
            // 
            resources.ApplyResources(this._exclusionGrid, "_exclusionGrid");
            this._exclusionGrid.CscControlProperties.ControlStyle = (Garvanex.Controls.Helpers.ControlStyleKind)6;
            this._exclusionGrid.CscControlProperties.UiStyleConrtollerStyle = (Garvanex.Controls.Helpers.StyleControllers.Style)10;
            this._exclusionGrid.Name = "_exclusionGrid";
            this._exclusionGrid.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // MotionDetectorDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "MotionDetectorDetailView";
            this._sensitivityWrapper.Panel.ResumeLayout(false);
            this._sensitivityWrapper.Panel.PerformLayout();
            this._sensitivityWrapper.ResumeLayout(false);
            this._sensitivityWrapper.PerformLayout();
            this._sensitivityTable.ResumeLayout(false);
            this._sensitivityTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivityTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sensitivity.Properties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isLowResolutionCheckbox.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeIntervalDetailedTextbox.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscCheckBox _isLowResolutionCheckbox;
        private Garvanex.Controls.UserControls.CscTextBox _timeIntervalDetailedTextbox;
        private Garvanex.Controls.UserControls.CscLookupEditBox _modelBox;
        private Garvanex.Controls.UserControls.CscWrapper _sensitivityWrapper;
        private Garvanex.Controls.Controls.CscSimpleButton _exclusionGrid;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _sensitivityTable;
        private Garvanex.Controls.Controls.CscTrackBarControl _sensitivityTrackBar;
        private Garvanex.Controls.Controls.CscTextEdit _sensitivity;
    }
}
