/*
 * Shows a list of user groups next to an administration-profile panel, with a header that holds a
 * search control. BindViewModel hands the page view model's list model and permission model to the
 * two child controls and subscribes to search text changes. UnbindViewModel sets both child view
 * models back to null, removes the search handler and clears the control bindings.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups {
    using System.ComponentModel;
    using Garvanex.Controls.Controls;
    using Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile;
    using Garvanex.Shell.Views.Wizards.InitialSetup.Users;

    public class UserGroupAdminPermissionsPageView : CscXtraView {
        public UserGroupAdminPermissionsPageView() {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// This is a direct cast, so assigning a view model of any other type makes this property
        /// throw InvalidCastException when it is read.
        /// </summary>
        public UserGroupAdminPermissionsPageViewModel PagePageViewModel => (UserGroupAdminPermissionsPageViewModel) ViewModel;

		#endregion

        protected override void BindViewModel() {
            _listView.ViewModel = PagePageViewModel.ListViewModel;
            _administrationProfile.ViewModel = PagePageViewModel.UserAdminPermissionViewModel;

            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e) {
        }


        protected override void UnbindViewModel() {
            _listView.ViewModel = null;
            _administrationProfile.ViewModel = null;

            // The handler was added in BindViewModel, so removing it here keeps repeated bind and
            // unbind cycles from stacking up subscriptions on the header's search control.
            _header.SearchControl.SearchTextChanged -= SearchControl_SearchTextChanged;

            ControlBindings.Clear();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base view
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Components Designer Generated Code

        private System.ComponentModel.IContainer components = null;

        private ListView _listView;
        private Garvanex.Controls.Controls.CscSplitterControl cscSplitterControl1;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile.AdministrationProfilePageView _administrationProfile;

        /// <summary>
        /// Layout is suspended while the child controls are created and added, and it is resumed
        /// only after all four are in place.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroupAdminPermissionsPageView));
            this.cscSplitterControl1 = new Garvanex.Controls.Controls.CscSplitterControl();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._listView = new ListView();
            this._administrationProfile = new Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile.AdministrationProfilePageView();
            this.SuspendLayout();
            // 
            // cscSplitterControl1
            // 
            resources.ApplyResources(this.cscSplitterControl1, "cscSplitterControl1");
            this.cscSplitterControl1.Name = "cscSplitterControl1";
            this.cscSplitterControl1.TabStop = false;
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
            // _administrationProfile
            // 
            resources.ApplyResources(this._administrationProfile, "_administrationProfile");
            this._administrationProfile.IsHeaderVisible = false;
            this._administrationProfile.IsInheritedFromVisible = false;
            this._administrationProfile.Name = "_administrationProfile";
            // 
            // UserGroupAdminPermissionsPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._administrationProfile);
            this.Controls.Add(this.cscSplitterControl1);
            this.Controls.Add(this._listView);
            this.Controls.Add(this._header);
            this.Name = "UserGroupAdminPermissionsPageView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
