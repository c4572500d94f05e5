/*
 * A dialog view that lists tokens as a checkable tree with an OK/Cancel footer. Each row gets a
 * CsTreeListNode, which takes its first check state from the item's IsSelected and writes later
 * changes back, so checking rows updates the items. Rows whose IsEneabled is false are grayed out
 * and refuse check changes. The header checkbox shows the state shared by the enabled rows, and
 * clicking it moves every row to the next state through the same veto. Each view model refresh
 * runs the tree's filtering again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Csc.Views.Grids;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.Common.TokenEdit
{
	public class TokenTreeListView : TreeListView, IDialogView
	{
		private System.ComponentModel.IContainer components;
		private global::Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn _title;
		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
		private global::Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit repositoryItemGlyphSkinnedTextEdit1;
		private global::Garvanex.Controls.UserControls.DialogViewFooterControl _footer;
		private global::Garvanex.Controls.UserControls.CscHeading2 _tableHeading;

		/// <summary>
		/// OK and Cancel close this model with true or false respectively.
		/// </summary>
		private readonly DialogViewModel _dialogViewModel = new DialogViewModel
		                                                    {
		                                                    	CanClose = true
		                                                    };

		public TokenTreeListView()
		{
			this.InitializeComponent();
			_tree.DefaultUi();
			_tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
			_tree.OptionsBehavior.AllowExpandOnDblClick = true;
			_tree.OptionsView.ShowButtons = true;

			_tree.SingleSelect()
				.Readonly()
				.CapitalizeColumnCaptions();

			// Must stay hooked so each row becomes a CsTreeListNode; the handlers below return
			// early for any other node type.
			_tree.CreateCustomNode += OnTreeCreateCustomNode;
			ViewModelBinding += _ViewModelBinding;
			ViewModelUnbinding += _ViewModelUnbinding;
			Ui.AllowHtmlDraw(repositoryItemGlyphSkinnedTextEdit1, UiGlobals.ImageStore16.ImageCollection);

			_footer.OkButton.Click += (o, e) => _dialogViewModel.Close(true);
			_footer.CancelButton.Click += (o, e) => _dialogViewModel.Close(false);

			_tree.NodeCellStyle += OnTreeNodeCellStyle;
			_tree.CustomDrawNodeCheckBox += OnTreeCustomDrawNodeCheckBox;
			_tree.BeforeCheckNode += OnTreeBeforeCheckNode;

			_tree.HeaderCheckboxState += OnTreeHeaderCheckboxState;
			_tree.HeaderCheckboxClicked += OnTreeHeaderCheckboxClicked;
			_tree.AutoRestoreNodesState = AutoRestoreNodesState.Column | AutoRestoreNodesState.FocusedRow | AutoRestoreNodesState.Scrolling;
		}

		/// <summary>
		/// Blocks check changes on disabled items, both for user clicks and for the header toggle,
		/// which raises this event itself.
		/// </summary>
		private void OnTreeBeforeCheckNode(object sender, CheckNodeEventArgs e)
		{
			var treeList = (TreeList) sender;
			var csTreeListNode = e.Node as CsTreeListNode;
			if (csTreeListNode == null)
				return;

			var item = (TokenTreeGridItem) treeList.GetDataRecordByNode(csTreeListNode);
			if (!item.IsEneabled)
				e.CanCheck = false;
		}

		private void OnTreeCreateCustomNode(object sender, CreateCustomNodeEventArgs e)
		{
			var csTreeListNode = new CsTreeListNode(e.NodeID, e.Owner);
			e.Node = csTreeListNode;
		}

		/// <summary>
		/// Draws the checkbox of a disabled item in the disabled state and color, matching the cell
		/// text from OnTreeNodeCellStyle.
		/// </summary>
		private void OnTreeCustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e)
		{
			var treeList = (TreeList) sender;
			var csTreeListNode = e.Node as CsTreeListNode;
			if (csTreeListNode == null)
				return;

			var item = (TokenTreeGridItem) treeList.GetDataRecordByNode(csTreeListNode);
			if (!item.IsEneabled)
			{
				e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
				e.ObjectArgs.State = DevExpress.Utils.Drawing.ObjectState.Disabled;
			}
		}

		/// <summary>
		/// Works out one target state and applies it to every node, nodes already in that state are
		/// skipped. Each change goes through RaiseBeforeCheckNode and is applied only when CanCheck
		/// stays true, so disabled items keep their state. The event is then marked handled.
		/// </summary>
		private void OnTreeHeaderCheckboxClicked(object sender, CscTreeList2.HeaderCheckboxEventArgs e)
		{
			var newState = GetNextCheckState(e.CheckState);
			DoUpDown(_tree.Nodes, node =>
			                      {
			                      	if (node.CheckState == newState)
			                      		return;

			                      	var res = _tree.RaiseBeforeCheckNode(node, node.CheckState, newState);
			                      	if (res.CanCheck)
			                      		node.CheckState = res.State;
			                      });

			e.Handled = true;
		}

		/// <summary>
		/// Returns the check state shared by the enabled nodes at this level and by their enabled
		/// descendants. It returns Indeterminate as soon as any two differ, and null when no
		/// enabled node exists. A disabled node is skipped together with its whole subtree. For
		/// example, enabled siblings Checked and Unchecked give Indeterminate, and a Checked parent
		/// whose children are all Checked gives Checked.
		/// </summary>
		private CheckState? GetCommonState(IEnumerable<TreeListNode> nodes)
		{
			CheckState? state = null;
			foreach (var node in nodes)
			{
				var item = GetTokenTreeGridItem(_tree, node);
				// Covers both a disabled item and a null item from a node that is not a
				// CsTreeListNode.
				if (item?.IsEneabled != true)
					continue;

				var childState = GetCommonState(node.Nodes);
				if (childState != null && node.CheckState != childState)
					return CheckState.Indeterminate;

				if (state == null)
					state = node.CheckState;
				else if (state != node.CheckState)
					return CheckState.Indeterminate;
			}

			return state;
		}

		/// <summary>
		/// Unchecked becomes Checked and Checked becomes Unchecked. Indeterminate becomes Checked
		/// when some top-level node's item passes the enabled-and-unselected test, and Unchecked
		/// otherwise; deeper nodes are not looked at.
		/// </summary>
		private CheckState GetNextCheckState(CheckState checkState)
		{
			switch (checkState)
			{
				case CheckState.Unchecked:
					return CheckState.Checked;
				case CheckState.Checked:
					return CheckState.Unchecked;
				case CheckState.Indeterminate:
					return _tree.Nodes.Any(x =>
					                       	{
					                       		var item = GetTokenTreeGridItem(_tree, x);
					                       		return item != null && item
					                       			.Get(a => a.IsEneabled && !a.IsSelected);
					                       	})
						       ? CheckState.Checked
						       : CheckState.Unchecked;
				default:
					throw new ArgumentOutOfRangeException("checkState", checkState, null);
			}
		}

		/// <summary>
		/// Returns null for nodes that are not CsTreeListNode instead of reading a record from
		/// them.
		/// </summary>
		private static TokenTreeGridItem GetTokenTreeGridItem(CscTreeList2 treeList, TreeListNode node) => node is CsTreeListNode ? (TokenTreeGridItem) treeList.GetDataRecordByNode(node) : null;

		private void OnTreeHeaderCheckboxState(object sender, CscTreeList2.HeaderCheckboxEventArgs e)
		{
			// A tree with no enabled rows gives null, which is shown as Indeterminate.
			e.CheckState = GetCommonState(_tree.Nodes) ?? CheckState.Indeterminate;
			e.Handled = true;
		}

		/// <summary>
		/// Paired with _ViewModelUnbinding, so a view model that is swapped out stops driving this
		/// tree.
		/// </summary>
		private void _ViewModelBinding(object sender, EventArgs e)
		{
			((IGridViewModel) base.ViewModel).Refreshed += vm_Refreshed;
		}

		private void _ViewModelUnbinding(object sender, EventArgs e)
		{
			((IGridViewModel) base.ViewModel).Refreshed -= vm_Refreshed;
		}

		private void vm_Refreshed(object sender, EventArgs e)
		{
			// Applies the tree's filter again to the refreshed rows.
			_tree.FilterNodes();
		}

		private void OnTreeNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			var tree = (TreeList) sender;
			var csTreeListNode = e.Node as CsTreeListNode;
			if (csTreeListNode == null)
				return;

			var item = (TokenTreeGridItem) tree.GetDataRecordByNode(csTreeListNode);

			if (!item.IsEneabled)
				e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
		}

		/// <summary>
		/// Pre-order traversal: the action runs on each parent before its children, through every
		/// level.
		/// </summary>
		private void DoUpDown(TreeListNodes nodes, Action<TreeListNode> action)
		{
			foreach (TreeListNode node in nodes)
			{
				action(node);

				DoUpDown(node.Nodes, action);
			}
		}

		/// <summary>
		/// Keeps the check state and the item's IsSelected in sync in both directions.
		/// </summary>
		private sealed class CsTreeListNode : TreeListNode
		{
			private readonly TokenTreeGridItem _tableItem;

			public CsTreeListNode(int id, TreeListNodes owner)
				: base(id, owner)
			{
				// The data record is read while the node is being built, so the node opens with
				// the check state the item already had.
				_tableItem = (TokenTreeGridItem) owner.TreeList.GetDataRecordByNode(this);
				TreeList.SetNodeCheckState(this, _tableItem.IsSelected ? CheckState.Checked : CheckState.Unchecked, true);
			}

			public override CheckState CheckState
			{
				get { return base.CheckState; }
				set
				{
					// The early return skips rewriting IsSelected when the state has not changed.
					if (CheckState == value)
						return;

					base.CheckState = value;

					// Only Checked marks the item selected; Indeterminate and Unchecked both clear
					// it.
					_tableItem.IsSelected = (CheckState == CheckState.Checked);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		    global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Garvanex.Shell.Views.Common.TokenEdit.TokenTreeListView));
		    this._title = new global::Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
		    this.repositoryItemTextEdit2 = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		    this.repositoryItemGlyphSkinnedTextEdit1 = new global::Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
		    this.repositoryItemTextEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		    this.repositoryItemTextEdit3 = new global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		    this._footer = new global::Garvanex.Controls.UserControls.DialogViewFooterControl();
		    this._tableHeading = new global::Garvanex.Controls.UserControls.CscHeading2();
		    ((global::System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
		    ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
		    ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemGlyphSkinnedTextEdit1)).BeginInit();
		    ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
		    ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
		    this._footer.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // _header.ControlPanel
		    // 
		    resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
		    this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.NoButtons;
		    this._header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.NoButtons;
		    this._header.HeaderOptions.Text = "Tags";
		    this._header.IsButtonPanelVisible = false;
		    this._header.IsFormHeader = true;
		    resources.ApplyResources(this._header, "_header");
		    // 
		    // _tree
		    // 
		    this._tree.Appearance.Empty.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_tree.Appearance.Empty.BackColor")));
		    this._tree.Appearance.Empty.Options.UseBackColor = true;
		    this._tree.Appearance.FocusedRow.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_tree.Appearance.FocusedRow.BackColor")));
		    this._tree.Appearance.FocusedRow.Options.UseBackColor = true;
		    this._tree.Appearance.HeaderPanel.Font = ((global::System.Drawing.Font)(resources.GetObject("_tree.Appearance.HeaderPanel.Font")));
		    this._tree.Appearance.HeaderPanel.ForeColor = ((global::System.Drawing.Color)(resources.GetObject("_tree.Appearance.HeaderPanel.ForeColor")));
		    this._tree.Appearance.HeaderPanel.Options.UseFont = true;
		    this._tree.Appearance.HeaderPanel.Options.UseForeColor = true;
		    this._tree.Appearance.HideSelectionRow.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_tree.Appearance.HideSelectionRow.BackColor")));
		    this._tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
		    this._tree.Appearance.Row.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_tree.Appearance.Row.BackColor")));
		    this._tree.Appearance.Row.Font = ((global::System.Drawing.Font)(resources.GetObject("_tree.Appearance.Row.Font")));
		    this._tree.Appearance.Row.Options.UseBackColor = true;
		    this._tree.Appearance.Row.Options.UseFont = true;
		    this._tree.Appearance.SelectedRow.BackColor = ((global::System.Drawing.Color)(resources.GetObject("_tree.Appearance.SelectedRow.BackColor")));
		    this._tree.Appearance.SelectedRow.Options.UseBackColor = true;
		    this._tree.Columns.AddRange(new global::DevExpress.XtraTreeList.Columns.TreeListColumn[] {
		            this._title});
		    this._tree.IsHotTrackEnabled = true;
		    resources.ApplyResources(this._tree, "_tree");
		    this._tree.OptionsBehavior.AllowCopyToClipboard = false;
		    this._tree.OptionsBehavior.AllowIncrementalSearch = true;
		    this._tree.OptionsBehavior.AllowPixelScrolling = global::DevExpress.Utils.DefaultBoolean.True;
		    this._tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
		    this._tree.OptionsBehavior.AutoNodeHeight = false;
		    this._tree.OptionsBehavior.AutoPopulateColumns = false;
		    this._tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
		    this._tree.OptionsBehavior.Editable = false;
		    this._tree.OptionsBehavior.EnableFiltering = true;
		    this._tree.OptionsBehavior.PopulateServiceColumns = true;
		    this._tree.OptionsBehavior.ReadOnly = true;
		    this._tree.OptionsCustomization.AllowBandMoving = false;
		    this._tree.OptionsCustomization.AllowColumnMoving = false;
		    this._tree.OptionsCustomization.AllowQuickHideColumns = false;
		    this._tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
		    this._tree.OptionsFilter.AllowFilterEditor = false;
		    this._tree.OptionsFilter.FilterMode = global::DevExpress.XtraTreeList.FilterMode.Smart;
		    this._tree.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
		    this._tree.OptionsLayout.AddNewColumns = false;
		    this._tree.OptionsMenu.EnableColumnMenu = false;
		    this._tree.OptionsMenu.EnableFooterMenu = false;
		    this._tree.OptionsMenu.ShowAutoFilterRowItem = false;
		    this._tree.OptionsNavigation.AutoMoveRowFocus = true;
		    this._tree.OptionsNavigation.UseTabKey = true;
		    this._tree.OptionsSelection.EnableAppearanceFocusedCell = false;
		    this._tree.OptionsView.AllowGlyphSkinning = true;
		    this._tree.OptionsView.AllowHtmlDrawHeaders = true;
		    this._tree.OptionsView.FocusRectStyle = global::DevExpress.XtraTreeList.DrawFocusRectStyle.None;
		    this._tree.OptionsView.ShowBandsMode = global::DevExpress.Utils.DefaultBoolean.False;
		    this._tree.OptionsView.ShowCheckBoxes = true;
		    this._tree.OptionsView.ShowFilterPanelMode = global::DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
		    this._tree.OptionsView.ShowHorzLines = false;
		    this._tree.OptionsView.ShowIndicator = false;
		    this._tree.OptionsView.ShowVertLines = false;
		    this._tree.ShowCheckboxInHeader = true;
		    // 
		    // _footer
		    // 
		    resources.ApplyResources(this._footer, "_footer");
		    this._footer.Name = "_footer";
		    // 
		    // _footer.Panel
		    // 
		    resources.ApplyResources(this._footer.Panel, "_footer.Panel");
		    this._footer.Panel.BackColor = global::System.Drawing.Color.WhiteSmoke;
		    this._footer.Panel.Name = "Panel";
		    // 
		    // repositoryItemTextEdit2
		    // 
		    resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
		    this.repositoryItemTextEdit2.LookAndFeel.SkinName = "GARVANEX Default";
		    this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
		    // 
		    // _title
		    // 
		    this._title.AppearanceCell.Options.UseTextOptions = true;
		    this._title.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Near;
		    this._title.AppearanceHeader.Options.UseTextOptions = true;
		    this._title.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
		    resources.ApplyResources(this._title, "_title");
		    this._title.ColumnEdit = this.repositoryItemGlyphSkinnedTextEdit1;
		    this._title.FieldName = "Text";
		    this._title.ForceUpperCaseCaption = true;
		    this._title.Name = "_title";
		    this._title.OptionsColumn.AllowEdit = false;
		    this._title.OptionsColumn.AllowMove = false;
		    this._title.OptionsColumn.ReadOnly = true;
		    this._title.OptionsFilter.AllowAutoFilter = false;
		    this._title.OptionsFilter.AllowFilter = false;
		    // 
		    // repositoryItemGlyphSkinnedTextEdit1
		    // 
		    this.repositoryItemGlyphSkinnedTextEdit1.AllowGlyphSkinning = global::DevExpress.Utils.DefaultBoolean.True;
		    this.repositoryItemGlyphSkinnedTextEdit1.AllowHtmlDraw = global::DevExpress.Utils.DefaultBoolean.True;
		    resources.ApplyResources(this.repositoryItemGlyphSkinnedTextEdit1, "repositoryItemGlyphSkinnedTextEdit1");
		    this.repositoryItemGlyphSkinnedTextEdit1.IsInstantUpdate = false;
		    this.repositoryItemGlyphSkinnedTextEdit1.Name = "repositoryItemGlyphSkinnedTextEdit1";
		    // 
		    // repositoryItemTextEdit1
		    // 
		    resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
		    this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
		    // 
		    // repositoryItemTextEdit3
		    // 
		    resources.ApplyResources(this.repositoryItemTextEdit3, "repositoryItemTextEdit3");
		    this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
		    // 
		    // _tableHeading
		    // 
		    resources.ApplyResources(this._tableHeading, "_tableHeading");
		    this._tableHeading.Name = "_tableHeading";
		    // 
		    // TokenTreeListView
		    // 
		    this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Inherit;
		    this.Controls.Add(this._tableHeading);
		    this.Controls.Add(this._footer);
		    resources.ApplyResources(this, "$this");
		    this.Name = "TokenTreeListView";
		    this.Controls.SetChildIndex(this._header, 0);
		    this.Controls.SetChildIndex(this._footer, 0);
		    this.Controls.SetChildIndex(this._tableHeading, 0);
		    this.Controls.SetChildIndex(this._tree, 0);
		    ((global::System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
		    ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
		    ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemGlyphSkinnedTextEdit1)).EndInit();
		    ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
		    ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
		    this._footer.ResumeLayout(false);
		    this._footer.PerformLayout();
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}

		/// <summary>
		/// Kept on the dialog view model rather than on a control.
		/// </summary>
		public string Caption
		{
			get { return _dialogViewModel.Caption;}
			set { _dialogViewModel.Caption = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HeaderOptions HeaderOptions
		{
			get { return _header.HeaderOptions; }
		}

		public string TableHeading
		{
			get { return _tableHeading.Caption; }
			set { _tableHeading.Caption = value; }
		}

		/// <summary>
		/// Hidden from designer serialization; callers use it to reach the tree and its items.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CscTreeList2 Tree
		{
			get { return _tree; }
		}

		public IDialogViewModel DialogViewModel
		{
			get { return _dialogViewModel; }
		}

		public IButtonControl AcceptButton
		{
			get { return _footer.OkButton; }
		}

		public IButtonControl CancelButton
		{
			get { return _footer.CancelButton; }
		}
	}
}
