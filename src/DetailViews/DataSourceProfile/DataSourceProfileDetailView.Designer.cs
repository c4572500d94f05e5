namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    partial class DataSourceProfileDetailView
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceProfileDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._database = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._database.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._database, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _database
            // 
            resources.ApplyResources(this._database, "_database");
            this._database.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._database.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // 
            // 
            this._database.IconTextEditProperties.Image = null;
            this._database.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._database.IconTextEditProperties.ReadOnly = true;
            this._database.IsButtonVisible = true;
            this._database.Name = "_database";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // DataSourceProfileDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "DataSourceProfileDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._database.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.UserControls.CscTextBox _title;
        private Controls.UserControls.CscIconEditBox _database;

    }
}
