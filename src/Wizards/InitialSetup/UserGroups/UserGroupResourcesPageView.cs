/*
 * Page showing the user-group list beside a permissions editor for the chosen group, with a search
 * box in the header. BindViewModel hands each child view its own view model from the page view
 * model and forwards the search text to the permissions view. UnbindViewModel undoes each of those
 * steps. Detaching the search handler there stops a rebind from adding a second subscription.
 */
using System.ComponentModel;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupResourcesPageView : CscXtraView
    {
        private IContainer components;
        private ListView _listView;
        private CscSplitterControl cscSplitterControl1;
        private CscViewHeaderControl _header;
        private PermissionsView _resourcesView;
        public UserGroupResourcesPageViewModel PagePageViewModel { get { return (UserGroupResourcesPageViewModel)ViewModel; } }

        public UserGroupResourcesPageView() { InitializeComponent(); }

        protected override void BindViewModel()
        {
            _listView.ViewModel = PagePageViewModel.ListViewModel;
            _resourcesView.ViewModel = PagePageViewModel.ResourcesViewModel;
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        /// <summary>
        /// Filtering is left to the permissions view; this handler only passes the search string
        /// along.
        /// </summary>
        void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e) { _resourcesView.Search(e.SearchString); }

        protected override void UnbindViewModel()
        {
            _listView.ViewModel = null;
            _resourcesView.ViewModel = null;
            _header.SearchControl.SearchTextChanged -= SearchControl_SearchTextChanged;
            ControlBindings.Clear();
        }

        /// <summary>
        /// Disposes the designer component container only for an explicit dispose, then always lets
        /// the base control finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroupResourcesPageView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._listView = new ListView();
            this.cscSplitterControl1 = new Garvanex.Controls.Controls.CscSplitterControl();
            this._resourcesView = new Garvanex.Shell.Views.DetailViews.Shared.Permissions.PermissionsView();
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
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _listView
            // 
            this._listView.Caption = "User groups";
            resources.ApplyResources(this._listView, "_listView");
            this._listView.Name = "_listView";
            // 
            // cscSplitterControl1
            // 
            resources.ApplyResources(this.cscSplitterControl1, "cscSplitterControl1");
            this.cscSplitterControl1.Name = "cscSplitterControl1";
            this.cscSplitterControl1.TabStop = false;
            // 
            // _resourcesView
            // 
            resources.ApplyResources(this._resourcesView, "_resourcesView");
            this._resourcesView.LeftHeadingText = "Selected resources";
            this._resourcesView.Name = "_resourcesView";
            this._resourcesView.RightHeadingText = "Available resources";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._resourcesView);
            this.Controls.Add(this.cscSplitterControl1);
            this.Controls.Add(this._listView);
            this.Controls.Add(this._header);
            this.Name = "UserGroupResourcesPageView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
