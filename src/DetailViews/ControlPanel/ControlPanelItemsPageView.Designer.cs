namespace Garvanex.Shell.Views.DetailViews.ControlPanel
{
    partial class ControlPanelItemsPageView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlPanelItemsPageView));
            this._configuration = new Garvanex.Shell.Views.DetailViews.ControlPanel.Items.ControlPanelItemsView();
            this.SuspendLayout();
            // 
            // _configuration
            // 
            resources.ApplyResources(this._configuration, "_configuration");
            this._configuration.Name = "_configuration";
            // 
            // ControlPanelItemsPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._configuration);
            this.Name = "ControlPanelItemsPageView";
            this.ResumeLayout(false);
        }

        #endregion

        private Garvanex.Shell.Views.DetailViews.ControlPanel.Items.ControlPanelItemsView _configuration;
    }
}
