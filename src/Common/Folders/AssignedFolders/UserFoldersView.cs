/*
 * Windows Forms view that shows the folder tree for UserFoldersPageViewModel and lets it be
 * searched. Binding hands the page's FoldersTable to the tree list, and unbinding detaches it.
 * While the tree list updates, the view model's updates are suspended if it supports
 * ISupportUpdate.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Csc.Infrastructure.Bindings;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common.Folders.AssignedFolders
{
    public class UserFoldersView : Garvanex.Controls.Controls.CscXtraView, ISearchable
    {
        #region Data

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private UserFoldersTreeListView _foldersGrid;

        protected Controls.UserControls.CscHeading2 _permissionsHeader;

        #endregion

        #region Constructors
        public UserFoldersView()
        {
            InitializeComponent();
            // The binding infrastructure uses this type, and View_ViewModelBinding casts ViewModel
            // to this type without a check.
            ViewModelType = typeof(UserFoldersPageViewModel);

            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;

            // Each update the grid starts is paired with a resume when it completes, so the view
            // model does not react partway through a grid update.
            _foldersGrid.UpdateStarted += Grid_UpdateStarted;
            _foldersGrid.UpdateCompleted += Grid_UpdateEnded;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Forwards the search text to the tree list unchanged.
        /// </summary>
        public void Search(string criteria)
        {
            _foldersGrid.Search(criteria);
        }

        private void Grid_UpdateEnded(object sender, EventArgs e)
        {
            (ViewModel as ISupportUpdate)?.ResumeUpdates(true);
        }

        private void Grid_UpdateStarted(object sender, EventArgs e)
        {
            (ViewModel as ISupportUpdate)?.SuspendUpdates();
        }

        #region View
        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (UserFoldersPageViewModel)ViewModel;
            _foldersGrid.ViewModel = viewModel.FoldersTable;
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Detaching the table leaves the grid with no rows from a view model that is no longer
            // bound.
            _foldersGrid.ViewModel = null;
        }
        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the inherited column is switched on, and resources supply the sizes and
        /// text of both controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserFoldersView));
            this._foldersGrid = new UserFoldersTreeListView();
            this._permissionsHeader = new Controls.UserControls.CscHeading2();
            SuspendLayout();
            // 
            // _foldersGrid
            // 
            resources.ApplyResources(this._foldersGrid, "_foldersGrid");
            this._foldersGrid.IsInheritedColumnVisible = true;
            this._foldersGrid.Name = "_foldersGrid";
            // 
            // _permissionsHeader
            // 
            resources.ApplyResources(this._permissionsHeader, "_permissionsHeader");
            this._permissionsHeader.Name = "_permissionsHeader";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._foldersGrid);
            this.Controls.Add(this._permissionsHeader);
            this.Name = "UserFoldersView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
