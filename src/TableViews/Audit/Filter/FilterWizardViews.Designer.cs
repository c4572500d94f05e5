using System.Windows.Forms;
using Garvanex.Controls.Controls;
using static Garvanex.Controls.UserControls.CscViewHeaderControl;
using Garvanex.Shell.Views.DetailViews.Shared.Audit;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    partial class FilterResourcesPageView
    {

    }

    partial class FilterMultiPageDialogView
    {

    }

    public partial class FilterEventsPageView
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterEventsPageView));
            this._filterView = new AuditEventsFilterView();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.HeaderMode = ViewHeaderControlMode.Title;
            resources.ApplyResources(this.Header, "Header");
            // 
            // _filterView
            // 
            resources.ApplyResources(this._filterView, "_filterView");
            this._filterView.Name = "_filterView";
            // 
            // FilterEventsPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._filterView);
            this.Name = "FilterEventsPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._filterView, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private AuditEventsFilterView _filterView;
        #endregion

    }

}
