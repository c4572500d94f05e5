namespace Garvanex.Shell.Views.DetailViews.Channel
{
	partial class WebPageDetailView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _autoRefreshInterval;
        private Garvanex.Controls.UserControls.CscCheckBox _ignoreCertificateErrors;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebPageDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._autoRefreshInterval = new Garvanex.Controls.UserControls.CscTextBox();
            this._ignoreCertificateErrors = new Garvanex.Controls.UserControls.CscCheckBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._autoRefreshInterval.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ignoreCertificateErrors.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._autoRefreshInterval, 0, 1);
            this._table.Controls.Add(this._ignoreCertificateErrors, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _autoRefreshInterval
            // 
            resources.ApplyResources(this._autoRefreshInterval, "_autoRefreshInterval");
            this._autoRefreshInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._autoRefreshInterval.Name = "_autoRefreshInterval";
            // 
            // _ignoreCertificateErrors
            // 
            this._ignoreCertificateErrors.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_ignoreCertificateErrors.Appearance.BackColor")));
            this._ignoreCertificateErrors.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._ignoreCertificateErrors, "_ignoreCertificateErrors");
            this._ignoreCertificateErrors.Checked = false;
            this._ignoreCertificateErrors.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_ignoreCertificateErrors.CheckEditProperties.AutoHeight")));
            this._ignoreCertificateErrors.CheckEditProperties.AutoWidth = true;
            this._ignoreCertificateErrors.CheckEditProperties.Caption = resources.GetString("_ignoreCertificateErrors.CheckEditProperties.Caption");
            this._ignoreCertificateErrors.CheckEditProperties.FullFocusRect = true;
            this._ignoreCertificateErrors.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._ignoreCertificateErrors.IsDescriptionVisible = true;
            this._ignoreCertificateErrors.Name = "_ignoreCertificateErrors";
            // 
            // WebPageDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "WebPageDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._autoRefreshInterval.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ignoreCertificateErrors.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
