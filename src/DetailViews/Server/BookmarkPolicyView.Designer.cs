namespace Garvanex.Shell.Views.DetailViews.Server
{
    partial class BookmarkPolicyView
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicyView));
            this.cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel ();
            this._days = new Garvanex.Controls.UserControls.CscTextBox ();
            this._records = new Garvanex.Controls.UserControls.CscTextBox ();
            this._severitiesHeading = new Garvanex.Controls.UserControls.CscHeading2 ();
            this._severities = new Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy.SeverityPageView ();
            this.cscTableLayoutPanel1.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this._days.TextEditProperties)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize)(this._records.TextEditProperties)).BeginInit ();
            this.SuspendLayout ();
            // 
            // cscTableLayoutPanel1
            // 
            resources.ApplyResources (this.cscTableLayoutPanel1, "cscTableLayoutPanel1");
            this.cscTableLayoutPanel1.Controls.Add (this._days, 0, 1);
            this.cscTableLayoutPanel1.Controls.Add (this._records, 0, 0);
            this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            // 
            // _days
            // 
            resources.ApplyResources (this._days, "_days");
            this._days.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._days.Name = "_days";
            // 
            // _records
            // 
            resources.ApplyResources (this._records, "_records");
            this._records.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._records.Name = "_records";
            // 
            // _severitiesHeading
            // 
            resources.ApplyResources (this._severitiesHeading, "_severitiesHeading");
            this._severitiesHeading.Name = "_severitiesHeading";
            // 
            // _severities
            // 
            resources.ApplyResources (this._severities, "_severities");
            this._severities.Name = "_severities";
            // 
            // BookmarkPolicyView
            // 
            resources.ApplyResources (this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add (this._severities);
            this.Controls.Add (this._severitiesHeading);
            this.Controls.Add (this.cscTableLayoutPanel1);
            this.Name = "BookmarkPolicyView";
            this.cscTableLayoutPanel1.ResumeLayout (false);
            this.cscTableLayoutPanel1.PerformLayout ();
            ((System.ComponentModel.ISupportInitialize)(this._days.TextEditProperties)).EndInit ();
            ((System.ComponentModel.ISupportInitialize)(this._records.TextEditProperties)).EndInit ();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel1;
        private Garvanex.Controls.UserControls.CscTextBox _days;
        private Garvanex.Controls.UserControls.CscTextBox _records;
        private Garvanex.Controls.UserControls.CscHeading2 _severitiesHeading;
        private Views.DetailViews.Server.BookmarkPolicy.SeverityPageView _severities;
    }
}
