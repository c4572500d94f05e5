using Garvanex.Shell.Properties;
namespace Garvanex.Shell.Views.DetailViews.Server {
    partial class ExternalAuditView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalAuditView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._isEnabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._maxRecordsToKeep = new Garvanex.Controls.UserControls.CscTextBox();
            this._maxDaysToKeep = new Garvanex.Controls.UserControls.CscTextBox();
            this._dbActionsPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._setupConnection = new Garvanex.Controls.Controls.CscSimpleButton();
            this._testSchema = new Garvanex.Controls.Controls.CscSimpleButton();
            this._resetSchema = new Garvanex.Controls.Controls.CscSimpleButton();
            this._connectionString = new Garvanex.Controls.UserControls.CscMemoBox();
            this._warnining = new Garvanex.Controls.Controls.CscLabel();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxRecordsToKeep.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxDaysToKeep.TextEditProperties)).BeginInit();
            this._dbActionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._connectionString.MemoEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._isEnabled, 0, 5);
            this._table.Controls.Add(this._maxRecordsToKeep, 0, 4);
            this._table.Controls.Add(this._maxDaysToKeep, 0, 3);
            this._table.Controls.Add(this._dbActionsPanel, 0, 2);
            this._table.Controls.Add(this._connectionString, 0, 1);
            this._table.Controls.Add(this._warnining, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _isEnabled
            // 
            this._isEnabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isEnabled.Appearance.BackColor")));
            this._isEnabled.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._isEnabled, "_isEnabled");
            this._isEnabled.Checked = false;
            this._isEnabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isEnabled.CheckEditProperties.AutoHeight")));
            this._isEnabled.CheckEditProperties.AutoWidth = true;
            this._isEnabled.CheckEditProperties.Caption = resources.GetString("_isEnabled.CheckEditProperties.Caption");
            this._isEnabled.CheckEditProperties.FullFocusRect = true;
            this._isEnabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((DevExpress.XtraEditors.Controls.CheckStyles.Style5 | DevExpress.XtraEditors.Controls.CheckStyles.Style6) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard) 
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)));
            this._isEnabled.IsDescriptionVisible = true;
            this._isEnabled.Name = "_isEnabled";
            // 
            // _maxRecordsToKeep
            // 
            resources.ApplyResources(this._maxRecordsToKeep, "_maxRecordsToKeep");
            this._maxRecordsToKeep.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._maxRecordsToKeep.Name = "_maxRecordsToKeep";
            // 
            // _maxDaysToKeep
            // 
            resources.ApplyResources(this._maxDaysToKeep, "_maxDaysToKeep");
            this._maxDaysToKeep.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._maxDaysToKeep.Name = "_maxDaysToKeep";
            // 
            // _dbActionsPanel
            // 
            resources.ApplyResources(this._dbActionsPanel, "_dbActionsPanel");
            this._dbActionsPanel.Controls.Add(this._setupConnection);
            this._dbActionsPanel.Controls.Add(this._testSchema);
            this._dbActionsPanel.Controls.Add(this._resetSchema);
            this._dbActionsPanel.Name = "_dbActionsPanel";
            // 
            // _setupConnection
            // 
            resources.ApplyResources(this._setupConnection, "_setupConnection");
            this._setupConnection.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WindowsToolStripButton;
            this._setupConnection.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Ribbon40Px;
            this._setupConnection.Name = "_setupConnection";
            this._setupConnection.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _testSchema
            // 
            resources.ApplyResources(this._testSchema, "_testSchema");
            this._testSchema.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WindowsToolStripButton;
            this._testSchema.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Ribbon40Px;
            this._testSchema.Name = "_testSchema";
            this._testSchema.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _resetSchema
            // 
            resources.ApplyResources(this._resetSchema, "_resetSchema");
            this._resetSchema.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WindowsToolStripButton;
            this._resetSchema.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Ribbon40Px;
            this._resetSchema.Name = "_resetSchema";
            this._resetSchema.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _connectionString
            // 
            resources.ApplyResources(this._connectionString, "_connectionString");
            this._connectionString.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._connectionString.IsDescriptionVisible = false;
            this._connectionString.MemoEditProperties.PreferredHeightLinesCount = 2;
            this._connectionString.MemoEditProperties.ReadOnly = true;
            this._connectionString.Name = "_connectionString";
            // 
            // _warnining
            // 
            this._warnining.AllowHtmlString = true;
            resources.ApplyResources(this._warnining, "_warnining");
            this._warnining.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.WindowsLabelControlWarning;
            this._warnining.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StaticText;
            this._warnining.Name = "_warnining";
            // 
            // ExternalAuditView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "ExternalAuditView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxRecordsToKeep.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxDaysToKeep.TextEditProperties)).EndInit();
            this._dbActionsPanel.ResumeLayout(false);
            this._dbActionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._connectionString.MemoEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.UserControls.CscCheckBox _isEnabled;
        private Controls.UserControls.CscTextBox _maxRecordsToKeep;
        private Controls.UserControls.CscTextBox _maxDaysToKeep;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _dbActionsPanel;
        private Controls.Controls.CscSimpleButton _setupConnection;
        private Controls.Controls.CscSimpleButton _testSchema;
        private Controls.Controls.CscSimpleButton _resetSchema;
        private Controls.UserControls.CscMemoBox _connectionString;
        private Controls.Controls.CscLabel _warnining;
    }
}
