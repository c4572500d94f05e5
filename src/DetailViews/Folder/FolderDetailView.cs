/*
 * Shows a folder's title and its parent-folder picker, and binds them to a FolderDetailViewModel
 * once the ViewModelBinding event fires. For system objects the title becomes read-only and the
 * parent picker is hidden. The captions are registered on the view model, so validation errors can
 * name the field they belong to.
 */
using Garvanex.Shell.Helpers;
using Csc.Views;
using System;

namespace Garvanex.Shell.Views.DetailViews.Folder
{
	public class FolderDetailView : DetailView
	{
		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscIconEditBox _parentId;
		private Garvanex.Controls.UserControls.CscTextBox _title;

		public FolderDetailView()
		{
			InitializeComponent();

			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			// The view only works with a FolderDetailViewModel, and any other ViewModel type
			// throws InvalidCastException here.
			var vm = (FolderDetailViewModel)ViewModel;

			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title);
			// The parent picker's text box is read-only, so FolderId changes only through the
			// button command bound below.
			ControlBindings.BindResourceId(_parentId.CscIconTextEditButton.IconTextEdit, vm, x => x.FolderId);

			ControlBindings.AddCommandBinding(_parentId.CscIconTextEditButton.SimpleButton, vm, x => x.SelectParentFolderIdCommand);
			ControlBindings.AddOneWayBinding(_title.Edit, x => x.ReadOnly, vm, x => x.IsSystem);
			// The converter inverts IsSystem, so the parent picker is visible only for non-system
			// folders.
			ControlBindings.AddOneWayBinding(_parentId, x => x.Visible, vm, x => x.IsSystem, x => !x);

			((Csc.Infrastructure.Bindings.ValidatableViewModel)vm).FieldNames[nameof(FolderDetailViewModel.Title)] = _title.Caption;
			((Csc.Infrastructure.Bindings.ValidatableViewModel)vm).FieldNames[nameof(FolderDetailViewModel.FolderId)] = _parentId.Caption;

			// The error manager reads validation errors from the view model bound above and shows
			// them on this view's controls.
			ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
			{
				DataSource = ViewModel
			});
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderDetailView));
			_table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			_parentId = new Garvanex.Controls.UserControls.CscIconEditBox();
			_title = new Garvanex.Controls.UserControls.CscTextBox();
			_table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_parentId.IconTextEditProperties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).BeginInit();
			SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(_table, "_table");
			_table.Controls.Add(_parentId, 0, 1);
			_table.Controls.Add(_title, 0, 0);
			_table.LineColor = System.Drawing.Color.Empty;
			_table.LineWidth = 0F;
			_table.Name = "_table";
			// 
			// _parentId
			// 
			resources.ApplyResources(_parentId, "_parentId");
			_parentId.EditMaximumSize = new System.Drawing.Size(380, 0);
			_parentId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			_parentId.IconTextEditProperties.Image = null;
			_parentId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			_parentId.IconTextEditProperties.ReadOnly = true;
			_parentId.IsButtonVisible = true;
			_parentId.Name = "_parentId";
			// 
			// _title
			// 
			resources.ApplyResources(_title, "_title");
			_title.EditMaximumSize = new System.Drawing.Size(380, 0);
			_title.Name = "_title";
			// 
			// FolderDetailView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(_table);
			Name = "FolderDetailView";
			_table.ResumeLayout(false);
			_table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)_parentId.IconTextEditProperties).EndInit();
			((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
