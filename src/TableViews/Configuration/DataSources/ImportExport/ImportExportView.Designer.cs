namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    partial class ImportExportView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportExportView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._okButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._exportDataSource = new Garvanex.Controls.Controls.CscCheckEdit();
            this._exportDatabase = new Garvanex.Controls.Controls.CscCheckEdit();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._exportDataSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._exportDatabase.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.SingleLine_Text;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this.RightCommandPanel);
            this._footer.Panel.Name = "Panel";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._cancelButton);
            this.RightCommandPanel.Controls.Add(this._okButton);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFlowLayoutPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleButton;
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscSimpleButtonImageOnlyController;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleButton;
            this._okButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscSimpleButtonImageOnlyController;
            this._okButton.Name = "_okButton";
            this._okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _container
            // 
            resources.ApplyResources(this._container, "_container");
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Left;
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._exportDataSource, 0, 0);
            this._table.Controls.Add(this._exportDatabase, 0, 1);
            this._table.Name = "_table";
            // 
            // _exportDataSource
            // 
            this._exportDataSource.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscCheckEdit;
            this._exportDataSource.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscCheckEditController;
            resources.ApplyResources(this._exportDataSource, "_exportDataSource");
            this._exportDataSource.Name = "_exportDataSource";
            this._exportDataSource.Properties.Caption = resources.GetString("_exportDataSource.Properties.Caption");
            this._exportDataSource.Properties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _exportDatabase
            // 
            this._exportDatabase.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscCheckEdit;
            this._exportDatabase.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscCheckEditController;
            resources.ApplyResources(this._exportDatabase, "_exportDatabase");
            this._exportDatabase.Name = "_exportDatabase";
            this._exportDatabase.Properties.Caption = resources.GetString("_exportDatabase.Properties.Caption");
            this._exportDatabase.Properties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            // 
            // ImportExportView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._container);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ImportExportView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._exportDataSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._exportDatabase.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.UserControls.CscViewHeaderControl _header;
        private Controls.UserControls.CscViewFooterControl _footer;
        private Controls.Controls.CscScrollableControl _container;
        protected Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
        protected Controls.Controls.CscSimpleButton _cancelButton;
        protected Controls.Controls.CscSimpleButton _okButton;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.Controls.CscCheckEdit _exportDataSource;
        private Controls.Controls.CscCheckEdit _exportDatabase;
    }
}
