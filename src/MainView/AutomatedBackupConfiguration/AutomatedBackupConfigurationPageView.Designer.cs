namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    partial class AutomatedBackupConfigurationPageView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomatedBackupConfigurationPageView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._wrapperDateTime = new Garvanex.Controls.UserControls.CscWrapper();
            this._dateTime = new Garvanex.Controls.Controls.CscTimeEdit();
            this._intervalWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._intervalUnit = new Garvanex.Controls.Controls.CscLookupEdit();
            this._intervalDuration = new Garvanex.Controls.Controls.CscTextEdit();
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._backupState = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._configTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._cloud = new Garvanex.Controls.UserControls.CscCheckBox();
            this._tags = new Garvanex.Controls.UserControls.CscCheckBox();
            this._vca = new Garvanex.Controls.UserControls.CscCheckBox();
            this._events = new Garvanex.Controls.UserControls.CscCheckBox();
            this._audit = new Garvanex.Controls.UserControls.CscCheckBox();
            this._configuration = new Garvanex.Controls.UserControls.CscCheckBox();
            this._historyDepth = new Garvanex.Controls.UserControls.CscTextBox();
            this._directory = new Garvanex.Controls.UserControls.CscIconEditBox();
            this.Panel = new System.Windows.Forms.Panel();
            this._wrapperDateTime.Panel.SuspendLayout();
            this._wrapperDateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dateTime.Properties)).BeginInit();
            this._intervalWrapper.Panel.SuspendLayout();
            this._intervalWrapper.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._intervalUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._intervalDuration.Properties)).BeginInit();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            this._configTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cloud.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tags.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vca.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._events.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._audit.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._configuration.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._historyDepth.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._directory.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.CaptionDescription;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _wrapperDateTime
            // 
            resources.ApplyResources(this._wrapperDateTime, "_wrapperDateTime");
            this._wrapperDateTime.Name = "_wrapperDateTime";
            // 
            // _wrapperDateTime.Panel
            // 
            resources.ApplyResources(this._wrapperDateTime.Panel, "_wrapperDateTime.Panel");
            this._wrapperDateTime.Panel.Controls.Add(this._dateTime);
            this._wrapperDateTime.Panel.Name = "Panel";
            this._wrapperDateTime.PanelDockStyle = null;
            // 
            // _dateTime
            // 
            this._dateTime.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GeneralSecond;
            this._dateTime.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Implicit;
            resources.ApplyResources(this._dateTime, "_dateTime");
            this._dateTime.Name = "_dateTime";
            this._dateTime.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_dateTime.Properties.Appearance.Font")));
            this._dateTime.Properties.Appearance.Options.UseFont = true;
            this._dateTime.Properties.AutoHeight = ((bool)(resources.GetObject("_dateTime.Properties.AutoHeight")));
            this._dateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_dateTime.Properties.Buttons"))))});
            // 
            // _intervalWrapper
            // 
            resources.ApplyResources(this._intervalWrapper, "_intervalWrapper");
            this._intervalWrapper.Name = "_intervalWrapper";
            // 
            // _intervalWrapper.Panel
            // 
            resources.ApplyResources(this._intervalWrapper.Panel, "_intervalWrapper.Panel");
            this._intervalWrapper.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
            this._intervalWrapper.Panel.Name = "Panel";
            this._intervalWrapper.PanelDockStyle = null;
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._intervalUnit, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._intervalDuration, 0, 0);
            this.garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this.garvanexTableLayoutPanel1.LineWidth = 0F;
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _intervalUnit
            // 
            this._intervalUnit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GeneralSecond;
            this._intervalUnit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Implicit;
            resources.ApplyResources(this._intervalUnit, "_intervalUnit");
            this._intervalUnit.Name = "_intervalUnit";
            this._intervalUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_intervalUnit.Properties.Buttons"))))});
            // 
            // _intervalDuration
            // 
            this._intervalDuration.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.GeneralSecond;
            this._intervalDuration.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Implicit;
            resources.ApplyResources(this._intervalDuration, "_intervalDuration");
            this._intervalDuration.Name = "_intervalDuration";
            this._intervalDuration.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_intervalDuration.Properties.Mask.AutoComplete")));
            this._intervalDuration.Properties.Mask.EditMask = resources.GetString("_intervalDuration.Properties.Mask.EditMask");
            this._intervalDuration.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_intervalDuration.Properties.Mask.MaskType")));
            this._intervalDuration.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_intervalDuration.Properties.Mask.ShowPlaceHolders")));
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._backupState, 0, 0);
            this._table.Controls.Add(this._configTable, 0, 1);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _backupState
            // 
            resources.ApplyResources(this._backupState, "_backupState");
            this._backupState.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._backupState.Name = "_backupState";
            // 
            // _configTable
            // 
            resources.ApplyResources(this._configTable, "_configTable");
            this._configTable.Controls.Add(this._cloud, 0, 9);
            this._configTable.Controls.Add(this._tags, 0, 8);
            this._configTable.Controls.Add(this._vca, 0, 7);
            this._configTable.Controls.Add(this._events, 0, 6);
            this._configTable.Controls.Add(this._audit, 0, 5);
            this._configTable.Controls.Add(this._configuration, 0, 4);
            this._configTable.Controls.Add(this._historyDepth, 0, 2);
            this._configTable.Controls.Add(this._wrapperDateTime, 0, 0);
            this._configTable.Controls.Add(this._directory, 0, 3);
            this._configTable.Controls.Add(this._intervalWrapper, 0, 1);
            this._configTable.LineColor = System.Drawing.Color.Empty;
            this._configTable.LineWidth = 0F;
            this._configTable.Name = "_configTable";
            // 
            // _cloud
            // 
            resources.ApplyResources(this._cloud, "_cloud");
            this._cloud.Checked = false;
            this._cloud.CheckEditProperties.Caption = resources.GetString("_cloud.CheckEditProperties.Caption");
            this._cloud.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._cloud.IsDescriptionVisible = true;
            this._cloud.Name = "_cloud";
            // 
            // _tags
            // 
            resources.ApplyResources(this._tags, "_tags");
            this._tags.Checked = false;
            this._tags.CheckEditProperties.Caption = resources.GetString("_tags.CheckEditProperties.Caption");
            this._tags.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._tags.IsDescriptionVisible = true;
            this._tags.Name = "_tags";
            // 
            // _vca
            // 
            resources.ApplyResources(this._vca, "_vca");
            this._vca.Checked = false;
            this._vca.CheckEditProperties.Caption = resources.GetString("_vca.CheckEditProperties.Caption");
            this._vca.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._vca.IsDescriptionVisible = true;
            this._vca.Name = "_vca";
            // 
            // _events
            // 
            resources.ApplyResources(this._events, "_events");
            this._events.Checked = false;
            this._events.CheckEditProperties.Caption = resources.GetString("_events.CheckEditProperties.Caption");
            this._events.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._events.IsDescriptionVisible = true;
            this._events.Name = "_events";
            // 
            // _audit
            // 
            resources.ApplyResources(this._audit, "_audit");
            this._audit.Checked = false;
            this._audit.CheckEditProperties.Caption = resources.GetString("_audit.CheckEditProperties.Caption");
            this._audit.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._audit.IsDescriptionVisible = true;
            this._audit.Name = "_audit";
            // 
            // _configuration
            // 
            resources.ApplyResources(this._configuration, "_configuration");
            this._configuration.Checked = false;
            this._configuration.CheckEditProperties.Caption = resources.GetString("_configuration.CheckEditProperties.Caption");
            this._configuration.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._configuration.IsDescriptionVisible = true;
            this._configuration.Name = "_configuration";
            // 
            // _historyDepth
            // 
            resources.ApplyResources(this._historyDepth, "_historyDepth");
            this._historyDepth.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._historyDepth.Name = "_historyDepth";
            this._historyDepth.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_historyDepth.TextEditProperties.AutoHeight")));
            // 
            // _directory
            // 
            resources.ApplyResources(this._directory, "_directory");
            this._directory.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._directory.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._directory.IconTextEditProperties.Image = null;
            this._directory.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.After;
            this._directory.IsButtonVisible = true;
            this._directory.Name = "_directory";
            this._directory.ReadOnly = false;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // AutomatedBackupConfigurationPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Name = "AutomatedBackupConfigurationPageView";
            this._wrapperDateTime.Panel.ResumeLayout(false);
            this._wrapperDateTime.ResumeLayout(false);
            this._wrapperDateTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dateTime.Properties)).EndInit();
            this._intervalWrapper.Panel.ResumeLayout(false);
            this._intervalWrapper.Panel.PerformLayout();
            this._intervalWrapper.ResumeLayout(false);
            this._intervalWrapper.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._intervalUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._intervalDuration.Properties)).EndInit();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._configTable.ResumeLayout(false);
            this._configTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cloud.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tags.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vca.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._events.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._audit.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._configuration.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._historyDepth.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._directory.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _configTable;
        private Garvanex.Controls.UserControls.CscWrapper _wrapperDateTime;
        private Garvanex.Controls.Controls.CscTimeEdit _dateTime;
        private Garvanex.Controls.UserControls.CscTextBox _historyDepth;
        private Garvanex.Controls.UserControls.CscIconEditBox _directory;
        private Garvanex.Controls.UserControls.CscWrapper _intervalWrapper;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.Controls.CscLookupEdit _intervalUnit;
        private Garvanex.Controls.Controls.CscTextEdit _intervalDuration;
        private System.Windows.Forms.Panel Panel;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscLookupEditBox _backupState;
        private Garvanex.Controls.UserControls.CscCheckBox _vca;
        private Garvanex.Controls.UserControls.CscCheckBox _events;
        private Garvanex.Controls.UserControls.CscCheckBox _audit;
        private Garvanex.Controls.UserControls.CscCheckBox _configuration;
        private Garvanex.Controls.UserControls.CscCheckBox _tags;
        private Garvanex.Controls.UserControls.CscCheckBox _cloud;
    }
}
