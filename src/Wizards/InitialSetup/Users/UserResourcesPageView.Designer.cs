#pragma warning disable 1591

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    partial class UserResourcesPageView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserResourcesPageView));
            this.garvanexSplitterControl1 = new Garvanex.Controls.Controls.CscSplitterControl();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._listView = new Garvanex.Shell.Views.Wizards.InitialSetup.ListView();
            this._resourcesView = new Garvanex.Shell.Views.DetailViews.Shared.Permissions.PermissionsView();
            this.SuspendLayout();
            // 
            // garvanexSplitterControl1
            // 
            resources.ApplyResources(this.garvanexSplitterControl1, "garvanexSplitterControl1");
            this.garvanexSplitterControl1.Name = "garvanexSplitterControl1";
            this.garvanexSplitterControl1.TabStop = false;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _listView
            // 
            this._listView.Caption = "Users";
            resources.ApplyResources(this._listView, "_listView");
            this._listView.Name = "_listView";
            // 
            // _resourcesView
            // 
            resources.ApplyResources(this._resourcesView, "_resourcesView");
            this._resourcesView.LeftHeadingText = "Selected resources";
            this._resourcesView.Name = "_resourcesView";
            this._resourcesView.RightHeadingText = "Available resources";
            // 
            // UserResourcesPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._resourcesView);
            this.Controls.Add(this.garvanexSplitterControl1);
            this.Controls.Add(this._listView);
            this.Controls.Add(this._header);
            this.Name = "UserResourcesPageView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Views.Wizards.InitialSetup.ListView _listView;
        private Controls.Controls.CscSplitterControl garvanexSplitterControl1;
        private Controls.UserControls.CscViewHeaderControl _header;
        private Views.DetailViews.Shared.Permissions.PermissionsView _resourcesView;
    }
}
