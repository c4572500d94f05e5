/*
 * Shows a profile's permissions as a two-level checkbox tree. NodeSourceBindingList turns the view
 * model's permission rows into category nodes, each followed by its permission nodes, and links
 * them through ParentId. Each tree node is a PermissionNode bound to one NodeSource, and checking
 * a permission node writes IsSelected through to the permission's IsSet. Custom drawing greys out
 * locked rows and shows inherited permissions as checked, and after a reload each top-level node
 * takes the common check state of its children.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	using System.Linq.Expressions;

	using Garvanex.Controls;
	using Garvanex.Controls.Controls;
	using Garvanex.Controls.Grids.CustomTreeList;
	using Garvanex.Controls.UserControls;
	using Csc.Infrastructure.Bindings;
	using Garvanex.Shell.Views.Common;

	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList.Nodes;

	public class AdministrationProfilePageView : DetailPageView
	{
		private IContainer components;

		private CscScrollableControl _container;

		private CscHeading2 _tableHeading;

		private CscTreeList2 _treeView;

		private CscTreeListColumn _permissionColumn;

		private CscTreeListColumn _inheritedFromColumn;

		public AdministrationProfilePageView()
		{
			InitializeComponent();

			ViewModelType = typeof(IAdministrationProfilePageViewModel);

			_permissionColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			_permissionColumn.Format.Format = Globals.Formatters.EnumDisplayNameFormatter;
			_permissionColumn.Format.FormatString = null;
			_permissionColumn.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();

			_inheritedFromColumn.Format.FormatType = DevExpress.Utils.FormatType.Custom;
			_inheritedFromColumn.Format.Format = Globals.Formatters.ResourceDisplayNameListFormatter;
			_inheritedFromColumn.Format.FormatString = null;
			_inheritedFromColumn.ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();

			_treeView.CapitalizeColumnCaptions();

			// The key and parent field names are re-set from member names, and they match the
			// strings assigned in InitializeComponent.
			_treeView.KeyFieldName = nameof(PermissionNode.Id);
			_treeView.ParentFieldName = nameof(NodeSource.ParentId);

			_treeView.CreateCustomNode += _treeView_CreateCustomNode;
			_treeView.CustomDrawNodeCheckBox += _treeView_CustomDrawNodeCheckBox;

			_treeView.OptionsBehavior.AllowRecursiveNodeChecking = true;
			_treeView.NodesReloaded += _treeView_NodesReloaded;

			_treeView.IsHotTrackEnabled = true;
			_treeView.ShowCheckboxInHeader = true;
			_treeView.OptionsView.ShowButtons = true;
			_treeView.OptionsView.ShowIndicator = false;
			_treeView.OptionsView.ShowRoot = true;
			_treeView.Padding = new Padding(5);
			_treeView.AutoExpand = true;
			_treeView.AutoRestoreNodesState = AutoRestoreNodesState.All;

			// Each tree update start suspends the view model's updates, and the matching
			// completion resumes them with true.
			_treeView.UpdateStarted += _treeView_UpdateStarted;
			_treeView.UpdateCompleted += _treeView_UpdateCompleted;

			ViewModelBinding += AdministrationProfilePageView_ViewModelBinding;
			ViewModelUnbinding += AdministrationProfilePageView_ViewModelUnbinding;

			IsInheritedFromVisible = true;
		}

		private void _treeView_UpdateCompleted(object sender, EventArgs e)
		{
			(ViewModel as ISupportUpdate)?.ResumeUpdates(true);
		}

		private void _treeView_UpdateStarted(object sender, EventArgs e)
		{
			(ViewModel as ISupportUpdate)?.SuspendUpdates();
		}

		[DefaultValue(true)]
		public bool IsInheritedFromVisible
		{
			get
			{
				return _inheritedFromColumn.Visible;
			}
			set
			{
				_inheritedFromColumn.Visible = value;
			}
		}

		private void _treeView_CreateCustomNode(object sender, DevExpress.XtraTreeList.CreateCustomNodeEventArgs e)
		{
			e.Node = new PermissionNode(e.NodeID, e.Owner);
		}

		private void _treeView_CustomDrawNodeCheckBox(object sender, DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs e)
		{
			var node = e.Node as PermissionNode;
			if (node == null)
				return;

			var args = (DevExpress.Utils.Drawing.CheckObjectInfoArgs)e.ObjectArgs;

			if (!node.NodeSource.IsEditable) {
				args.State = DevExpress.Utils.Drawing.ObjectState.Disabled;
			}

			// A node that is really checked is drawn as it is. Only unchecked nodes get the
			// selected or inherited look, and selection wins, so a selected inherited permission
			// stays enabled unless the lock above already disabled it.
			if (node.Checked)
				return;

			if (node.NodeSource.IsSelected) {
				args.CheckState = CheckState.Checked;
				return; 
			}

			if (node.NodeSource.IsInherited) {
				args.CheckState = CheckState.Checked;
				args.State = DevExpress.Utils.Drawing.ObjectState.Disabled;
			}
		}

		private void _treeView_NodesReloaded(object sender, EventArgs e)
		{
			UpdateNodes();
		}

		/// <summary>
		/// Only top-level nodes are visited. Each one takes the common state of its children, and
		/// it is left alone when GetCommonState has no value.
		/// </summary>
		private void UpdateNodes()
		{
			foreach (var node in _treeView.Nodes.Cast<TreeListNode>()) {
				var childrenState = CscTreeList2.GetCommonState(node.Nodes);
				if (childrenState.HasValue)
					_treeView.SetNodeCheckState(node, childrenState.Value);
			}
		}

		private void AdministrationProfilePageView_ViewModelBinding(object sender, EventArgs e)
		{
			var viewModel = (IAdministrationProfilePageViewModel)ViewModel;

			// A new wrapper list is built on each binding. It rebuilds its nodes only when the
			// permissions list raises a Reset.
			_treeView.DataSource = new NodeSourceBindingList(viewModel.Permissions);

			ControlBindings.AddBinding(this, x => x.IsInheritedFromVisible,
				viewModel: viewModel, viewModelProperty: x => x.SupportsPermissionInheritance);
		}

		private void AdministrationProfilePageView_ViewModelUnbinding(object sender, EventArgs e)
		{
			ControlBindings.Clear();
			_treeView.DataSource = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(AdministrationProfilePageView));
			_container = new CscScrollableControl();
			_treeView = new CscTreeList2();
			_permissionColumn = new CscTreeListColumn();
			_inheritedFromColumn = new CscTreeListColumn();
			_tableHeading = new CscHeading2();
			_container.SuspendLayout();
			((ISupportInitialize)_treeView).BeginInit();
			SuspendLayout();
			// 
			// Header
			// 
			resources.ApplyResources(Header, "Header");
			// 
			// Header.Panel
			// 
			resources.ApplyResources(Header.ControlPanel, "Header.Panel");
			// 
			// _container
			// 
			_container.ControlDockStyle = DockStyle.Fill;
			_container.Panel.Controls.Add(_treeView);
			_container.Panel.Controls.Add(_tableHeading);
			resources.ApplyResources(_container, "_container");
			_container.Name = "_container";
			_container.TabStop = false;
			// 
			// _treeView
			// 
			_treeView.Appearance.Empty.BackColor = (Color)resources.GetObject("_treeView.Appearance.Empty.BackColor");
			_treeView.Appearance.Empty.Options.UseBackColor = true;
			_treeView.Appearance.Row.BackColor = (Color)resources.GetObject("_treeView.Appearance.Row.BackColor");
			_treeView.Appearance.Row.Options.UseBackColor = true;
			_treeView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			_treeView.Columns.AddRange(new TreeListColumn[] {
				_permissionColumn,
				_inheritedFromColumn});
			resources.ApplyResources(_treeView, "_treeView");
			_treeView.HotTrackBackColor = Color.FromArgb(251, 253, 251);
			_treeView.KeyFieldName = "Id";
			_treeView.Name = "_treeView";
			_treeView.OptionsView.ShowCheckBoxes = true;
			_treeView.ParentFieldName = "ParentId";
			_treeView.PreviewFieldName = "Preview";
			// 
			// _permissionColumn
			// 
			_permissionColumn.AppearanceCell.Options.UseTextOptions = true;
			_permissionColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			_permissionColumn.AppearanceHeader.Options.UseTextOptions = true;
			_permissionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(_permissionColumn, "_permissionColumn");
			_permissionColumn.FieldName = "Permission";
			_permissionColumn.Name = "_permissionColumn";
			_permissionColumn.OptionsColumn.AllowEdit = false;
			_permissionColumn.OptionsColumn.AllowMove = false;
			_permissionColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// _inheritedFromColumn
			// 
			_inheritedFromColumn.AppearanceCell.Options.UseTextOptions = true;
			_inheritedFromColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			_inheritedFromColumn.AppearanceHeader.Options.UseTextOptions = true;
			_inheritedFromColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(_inheritedFromColumn, "_inheritedFromColumn");
			_inheritedFromColumn.FieldName = "InheritedFrom";
			_inheritedFromColumn.Name = "_inheritedFromColumn";
			_inheritedFromColumn.OptionsColumn.AllowMove = false;
			_inheritedFromColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			// 
			// _tableHeading
			// 
			resources.ApplyResources(_tableHeading, "_tableHeading");
			_tableHeading.Name = "_tableHeading";
			// 
			// AdministrationProfilePageView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_container);
			Name = "AdministrationProfilePageView";
			Controls.SetChildIndex(Header, 0);
			Controls.SetChildIndex(_container, 0);
			_container.ResumeLayout(false);
			_container.PerformLayout();
			((ISupportInitialize)_treeView).EndInit();
			ResumeLayout(false);
		}

		private class NodeSourceBindingList : BindingList<NodeSource>
		{
			private readonly BindingList<AdministrationPermissionViewModel> _permissions;

			public NodeSourceBindingList(BindingList<AdministrationPermissionViewModel> permissions)
			{
				_permissions = permissions;
				_permissions.ListChanged += _permissions_ListChanged;

				Refresh();
			}

			private void _permissions_ListChanged(object sender, ListChangedEventArgs e)
			{
				if (e.ListChangedType == ListChangedType.Reset)
					Refresh();
			}

			private void Refresh()
			{
				using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(this, true)) {
					Clear();

					// ToLookup groups rows by Category in order of first appearance. Each category
					// node is added just before its permissions, and it becomes editable as soon
					// as any one of them is. For example, permissions with IsEditable false, true
					// make the category editable.
					foreach (var category in _permissions.ToLookup(x => x.Category)) {
						var categorySource = NodeSource.CreateCategorySource(category.Key);
						Add(categorySource);

						foreach (var permissionSource in category.Select(NodeSource.CreatePermissionSource)) {
							Add(permissionSource);
							if (permissionSource.IsEditable)
								categorySource.IsEditable = true;
						}
					}
				}
			}
		}

		private abstract class NodeSource
		{
			public abstract object Id { get; }

			/// <summary>
			/// Category nodes keep ParentId null, so they are roots. Permission nodes point at
			/// their category value, which equals the category node's Id.
			/// </summary>
			public object ParentId { get; protected set; }

			public abstract object InheritedFrom { get; }

			public virtual bool IsInherited { get { return false; } }

			public abstract bool IsCategory { get; }

			public bool IsEditable { get; set; }

			public virtual bool IsSelected { get; set; }

			public abstract Enum Permission { get; }

			public static NodeSource CreateCategorySource(object category)
			{
				return new CategorySource(category);
			}

			public static NodeSource CreatePermissionSource(AdministrationPermissionViewModel permission)
			{
				return new PermissionSource(permission)
				{
					ParentId = permission.Category
				};
			}

			private class CategorySource : NodeSource
			{
				private readonly Enum _category;

				public CategorySource(object category)
				{
					_category = (Enum)category;
				}

				/// <summary>
				/// The category enum value serves both as the node key and as the Permission shown
				/// in the permission column, so the enum display name formatter shows the
				/// category's name.
				/// </summary>
				public override object Id { get { return _category; } }

				public override object InheritedFrom { get { return null; } }

				public override bool IsCategory { get { return true; } }

				public override Enum Permission { get { return _category; } }
			}

			private class PermissionSource : NodeSource
			{
				public readonly AdministrationPermissionViewModel PermissionViewModel;

				public PermissionSource(AdministrationPermissionViewModel p)
				{
					PermissionViewModel = p;
					IsEditable = p.IsEditable;
				}

				/// <summary>
				/// The permission enum value is the node key, so two rows holding the same
				/// permission would share a key.
				/// </summary>
				public override object Id { get { return PermissionViewModel.Permission; } }

				public override object InheritedFrom { get { return PermissionViewModel.InheritedFrom; } }

				public override bool IsCategory { get { return false; } }

				public override bool IsInherited { get { return PermissionViewModel.IsInherited; } }

				/// <summary>
				/// Selection is not stored here. It reads and writes the view model's IsSet, so
				/// checking the node grants or revokes the permission directly.
				/// </summary>
				public override bool IsSelected
				{
					get
					{
						return PermissionViewModel.IsSet;
					}

					set
					{
						PermissionViewModel.IsSet = value;
					}
				}

				public override Enum Permission { get { return PermissionViewModel.Permission; } }
			}
		}

		private sealed class PermissionNode : TreeListNode
		{
			private readonly NodeSource _nodeSource;

			public PermissionNode(int id, TreeListNodes owner) : base(id, owner)
			{
				// The data record is read during construction, so the NodeSource stays fixed for
				// the node's lifetime and sets the initial check state.
				_nodeSource = (NodeSource)owner.TreeList.GetDataRecordByNode(this);
				TreeList.SetNodeCheckState(this, _nodeSource.IsSelected ? CheckState.Checked : CheckState.Unchecked, true);
			}

			public override CheckState CheckState
			{
				get
				{
					return base.CheckState;
				}

				set
				{
					// A locked category ignores the requested value and mirrors the common state
					// of its children. It stays unchanged when the children have no common state.
					if (!_nodeSource.IsEditable && NodeSource.IsCategory) {
						var state = CscTreeList2.GetCommonState(Nodes);
						if (state.HasValue)
							base.CheckState = state.Value;
						return;
					}

					// A locked permission is forced back to its selected state, so
					// clicks and recursive checking cannot change it.
					if (!_nodeSource.IsEditable && !NodeSource.IsCategory) {
						value = _nodeSource.IsSelected ? CheckState.Checked : CheckState.Unchecked;
					}

					// Permission nodes have no indeterminate state, so a request for Indeterminate
					// on a leaf checks it instead. Categories can stay indeterminate.
					if (value == CheckState.Indeterminate && !_nodeSource.IsCategory) {
						value = CheckState.Checked;
					}

					// Returning early when nothing changes avoids writing IsSelected again. For a
					// category, IsSelected is only its own stored flag and touches no view model.
					if (base.CheckState == value)
						return;

					base.CheckState = value;
					_nodeSource.IsSelected = this.Checked;
				}
			}

			public NodeSource NodeSource { get { return _nodeSource; } }
		}
	}
}
