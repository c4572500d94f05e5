namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    partial class RecordingConfigDetailView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingConfigDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._durationQuotaDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._amountQuotaDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._prerecordingIntervalDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._controlledByEdit = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._durationQuotaDetailedTextbox.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._amountQuotaDetailedTextbox.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prerecordingIntervalDetailedTextbox.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._controlledByEdit.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._durationQuotaDetailedTextbox, 0, 4);
            this._table.Controls.Add(this._amountQuotaDetailedTextbox, 0, 3);
            this._table.Controls.Add(this._prerecordingIntervalDetailedTextbox, 0, 2);
            this._table.Controls.Add(this._controlledByEdit, 0, 1);
            this._table.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _durationQuotaDetailedTextbox
            // 
            resources.ApplyResources(this._durationQuotaDetailedTextbox, "_durationQuotaDetailedTextbox");
            this._durationQuotaDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._durationQuotaDetailedTextbox.Name = "_durationQuotaDetailedTextbox";
            // 
            // _amountQuotaDetailedTextbox
            // 
            resources.ApplyResources(this._amountQuotaDetailedTextbox, "_amountQuotaDetailedTextbox");
            this._amountQuotaDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._amountQuotaDetailedTextbox.Name = "_amountQuotaDetailedTextbox";
            // 
            // _prerecordingIntervalDetailedTextbox
            // 
            resources.ApplyResources(this._prerecordingIntervalDetailedTextbox, "_prerecordingIntervalDetailedTextbox");
            this._prerecordingIntervalDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._prerecordingIntervalDetailedTextbox.Name = "_prerecordingIntervalDetailedTextbox";
            // 
            // _controlledByEdit
            // 
            resources.ApplyResources(this._controlledByEdit, "_controlledByEdit");
            this._controlledByEdit.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._controlledByEdit.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._controlledByEdit.IconTextEditProperties.Image = null;
            this._controlledByEdit.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._controlledByEdit.IconTextEditProperties.ReadOnly = true;
            this._controlledByEdit.IsButtonVisible = true;
            this._controlledByEdit.Name = "_controlledByEdit";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // RecordingConfigDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "RecordingConfigDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._durationQuotaDetailedTextbox.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._amountQuotaDetailedTextbox.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prerecordingIntervalDetailedTextbox.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._controlledByEdit.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _durationQuotaDetailedTextbox;
        private Garvanex.Controls.UserControls.CscTextBox _amountQuotaDetailedTextbox;
        private Garvanex.Controls.UserControls.CscTextBox _prerecordingIntervalDetailedTextbox;
        private Garvanex.Controls.UserControls.CscIconEditBox _controlledByEdit;
        private Garvanex.Controls.UserControls.CscTextBox _titleDetailedTextbox;
    }
}
