namespace Garvanex.Shell.Views.DetailViews.Shared.Relations
{
	using System.ComponentModel;
    using Common;

    partial class RelatedResourcesPageView
    {
        private IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelatedResourcesPageView));
            this._treeList = new CsObjectTreeListView();
            this.SuspendLayout();
            // 
            // _treeList
            // 
            resources.ApplyResources(this._treeList, "_treeList");
            this._treeList.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Catption;
            this._treeList.HeaderOptions.IsFormHeader = false;
            this._treeList.HeaderOptions.Text = "Resources";
            this._treeList.Name = "_treeList";
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._treeList);
            this.Name = "RelatedResourcesPageView";
            this.ResumeLayout(false);

		}
	}
}
