/*
 * Shows a permission tree bound to the view model's PermissionGridItems list. While the tree
 * reports an update in progress, the view model's updates are suspended, if it implements
 * ISupportUpdate, and they resume when the tree reports completion. The tree's clear button
 * deselects every grid item, and list-changed events are suspended while it does so. Binding a
 * view model sets the tree's data source and registers an error manager that reads from the view
 * model.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using static Csc.Infrastructure.Bindings.Helpers;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    public class ScheduledPermissionPermissionsView : CscXtraView
    {
        private IContainer components;
        private ResourcePermissionTreeListView _tree;
        private Garvanex.Controls.UserControls.CscHeading2 _permissionsHeader;

		public ScheduledPermissionPermissionsView()
		{
            InitializeComponent();

            // Suspend and resume are driven only by these two tree events, so the view model's
            // updates stay suspended until the tree raises UpdateCompleted.
            _tree.UpdateStarted += new EventHandler(OnTreeUpdateStarted);
            _tree.UpdateCompleted += new EventHandler(OnTreeUpdateEnded);
            _tree.ClearButton.Click += new EventHandler(ClearButton_Click);

            ViewModelBinding += OnViewModelBinding;
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            var viewModel = (ScheduledPermissionPermissionsViewModel)ViewModel;

            // The button can be clicked before any view model is bound; a null ViewModel casts to
            // null and the click does nothing.
            if (viewModel == null)
            {
                return;
            }

            // The per-item IsSelected changes run inside SuspendListChangedEvents, and the using
            // block ends that suspension once the loop finishes.
            using (new SuspendListChangedEvents<PermissionGridItem>(viewModel.PermissionGridItems, true))
            {
                foreach (var item in viewModel.PermissionGridItems)
                {
                    item.IsSelected = false;
                }
            }
        }

        private void OnTreeUpdateEnded(object sender, System.EventArgs e)
        {
            (ViewModel as ISupportUpdate)?.ResumeUpdates(true);
        }

        private void OnTreeUpdateStarted(object sender, EventArgs e)
        {
            (ViewModel as ISupportUpdate)?.SuspendUpdates();
        }

        /// <summary>
        /// The cast has no null check, so this handler needs a bound
        /// ScheduledPermissionPermissionsViewModel.
        /// </summary>
        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            var viewModel = (ScheduledPermissionPermissionsViewModel)ViewModel;
            _tree.DataSource = viewModel.PermissionGridItems;

            // The error manager is given the whole view model as its data source.
            this.ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = this.ViewModel });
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScheduledPermissionPermissionsView));
            this._tree = new ResourcePermissionTreeListView();
            this._permissionsHeader = new Garvanex.Controls.UserControls.CscHeading2();
            this.SuspendLayout();
            // 
            // _tree
            // 
            resources.ApplyResources(this._tree, "_tree");
            this._tree.DataSource = null;
            this._tree.IsInheritedColumnVisible = false;
            this._tree.Name = "_tree";
            // 
            // _permissionsHeader
            // 
            resources.ApplyResources(this._permissionsHeader, "_permissionsHeader");
            this._permissionsHeader.Name = "_permissionsHeader";
            // 
            // ScheduledPermissionPermissionsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tree);
            this.Controls.Add(this._permissionsHeader);
            this.Name = "ScheduledPermissionPermissionsView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
