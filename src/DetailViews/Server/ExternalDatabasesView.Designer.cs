using Garvanex.Shell.Properties;
namespace Garvanex.Shell.Views.DetailViews.Server {
    partial class ExternalDatabasesView {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalDatabasesView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._vaHistoryDatabaseId = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vaHistoryDatabaseId.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._vaHistoryDatabaseId, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _vaHistoryDatabaseId
            // 
            resources.ApplyResources(this._vaHistoryDatabaseId, "_vaHistoryDatabaseId");
            this._vaHistoryDatabaseId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._vaHistoryDatabaseId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._vaHistoryDatabaseId.IconTextEditProperties.Image = null;
            this._vaHistoryDatabaseId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._vaHistoryDatabaseId.IconTextEditProperties.ReadOnly = true;
            this._vaHistoryDatabaseId.IsButtonVisible = true;
            this._vaHistoryDatabaseId.Name = "_vaHistoryDatabaseId";
            // 
            // ExternalDatabasesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "ExternalDatabasesView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vaHistoryDatabaseId.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.UserControls.CscIconEditBox _vaHistoryDatabaseId;
    }
}
