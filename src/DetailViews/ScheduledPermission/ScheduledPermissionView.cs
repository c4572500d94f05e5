/*
 * Builds the scheduled-permission object view with two pages. Details pairs
 * ScheduledPermissionDetailView with its detail view model, and TemporaryPermissions pairs
 * ScheduledPermissionPermissionsView with its own view model. It then assigns a
 * ScheduledPermissionViewModel, which registers the same two page keys and decides when the
 * permissions page is visible and enabled. Each ViewGenerator receives the view model created by
 * the matching ViewModelGenerator.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Csc.Resources;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    public class ScheduledPermissionView : CsObjectView
    {
        IContainer components;

        public ScheduledPermissionView()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.Properties),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new ScheduledPermissionDetailView {ViewModel = vm},
                    Caption = Properties.Resources.Caption_Details
                },
                ViewModelGenerator = () => new ScheduledPermissionDetailViewModel()
            });

            // The page key must match the TemporaryPermissions entry registered in
            // ScheduledPermissionViewModel, whose delegates control this page's visibility and
            // enabled state.
            ViewInfos.Add(PageViewType.TemporaryPermissions, new ViewInfo
            {
                Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions,
                Image = ImageHelper.GetImage16(ImageType.Permissions),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new ScheduledPermissionPermissionsView { Margin = new Padding(0), ViewModel =  vm},
                    Caption = Properties.Resources.EventView_Caption
                },
                ViewModelGenerator = () => new ScheduledPermissionPermissionsViewModel()
            });

            // Set last, after both page entries exist, so the model's registered page keys have
            // views to pair with.
            ViewModel = new ScheduledPermissionViewModel();
        }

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
            SuspendLayout();
            // 
            // ScheduledPermissionView
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Name = nameof(ScheduledPermissionView);
            ResumeLayout(false);
            PerformLayout();

		}
	}
}
