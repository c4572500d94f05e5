/*
 * Shows a read-only, sortable dependency tree whose rows come from the bound view model's
 * ItemsSource, using the Id and ParentId fields to build the hierarchy. On binding, the grid gets
 * its data source and a handler that keeps the current row and the selection in step with the view
 * model. On unbinding, that handler and the data source are cleared. Tree events shape the
 * display: nodes are created already expanded, a status badge is drawn over each node's image, and
 * row images come from the shared 16-pixel image store. Key presses and searches are forwarded to
 * the tree or the view model.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Csc.D2D;
using Csc.Infrastructure.Bindings;
using Csc.Views.Grids;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Editors.GlyphSkinnedTextEdit;
using DevExpress.XtraTreeList.Nodes;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Temp
{
	public class DependencyTreeListView : CscXtraView, ISearchable, IInputEventPerformer
	{
		/// <summary>
		/// Syncs the focused row and the selection between _tree and the view model; it has a view
		/// model only while the view is bound.
		/// </summary>
		private readonly TreeListBaseGridViewModelHandler _treeListHandler;

		private IContainer components;

		private CscTreeListColumn _displayTitle;

		private RepositoryItemGlyphSkinnedTextEdit _displayNameEdit;

		private CscTreeList2 _tree;

		private CscTreeListColumn _dependencyType;

		private RepositoryItemGlyphSkinnedTextEdit _dependencyTypeEdit;

		private CscTreeListColumn _objectType;

		private RepositoryItemGlyphSkinnedTextEdit _objectTypeEdit;

		[DefaultValue(false)]
		public bool MultiSelect
		{
			get
			{
				return _tree.OptionsSelection.MultiSelect;
			}
			set
			{
				_tree.OptionsSelection.MultiSelect = value;
			}
		}

		[DefaultValue(false)]
		public bool ShowColumns
		{
			get
			{
				return _tree.OptionsView.ShowColumns;
			}
			set
			{
				_tree.OptionsView.ShowColumns = value;
			}
		}

		/// <summary>
		/// Hidden from designer serialization, so the designer never writes this read-only
		/// reference into layout code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CscTreeList2 TreeList
		{
			get
			{
				return _tree;
			}
		}

		public DependencyTreeListView()
		{
			InitializeComponent();
			// This must follow InitializeComponent, because _tree is null until then.
			_treeListHandler = new TreeListBaseGridViewModelHandler(_tree);
			_tree.DefaultUi();
			_tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
			_tree.OptionsBehavior.AllowExpandOnDblClick = true;
			_tree.OptionsView.ShowButtons = true;
			_tree.GetNodeDisplayValue += _tree_GetNodeDisplayValue;
			_tree.MultiSelect().Readonly().CapitalizeColumnCaptions()
				.AutoFit()
				.ColumnAutoWidth(true);
			_tree.IsHotTrackEnabled = true;
			_tree.StateImageList = UiGlobals.ImageStore16.ImageCollection;
			_tree.GetStateImage += _tree_GetStateImage;
			_tree.CreateCustomNode += _tree_CreateCustomNode;
			base.ViewModelBinding += ListView_ViewModelBinding;
			base.ViewModelUnbinding += ListView_ViewModelUnbinding;
			_tree.AutoExpand = true;
			_tree.KeepFocusedNode = true;
			_tree.BeforeFocusNode += _tree_BeforeFocusNode;
			_tree.FilterNode += _tree_FilterNode;
			_tree.DoubleClick += _tree_DoubleClick;
			_tree.OptionsBehavior.KeepSelectedOnClick = false;
			_tree.FocusedNodeChanged += _tree_FocusedNodeChanged;
			_tree.EndSorting += new EventHandler(_tree_EndSorting);
			_tree.CompareNodeValues += new CompareNodeValuesEventHandler(_tree_CompareNodeValues);
			// These column settings run after InitializeComponent and override its values, so
			// _displayTitle ends with DisplayText sorting instead of the designer's Custom mode.
			_objectType.Format.FormatType = FormatType.Custom;
			_objectType.Format.Format = Globals.Formatters.CsObjectTypeFormatter;
			_objectType.Format.FormatString = null;
			_objectType.SortIndex = 0;
			_objectType.SortMode = ColumnSortMode.Value;
			_displayTitle.SortIndex = 1;
			_displayTitle.SortMode = ColumnSortMode.DisplayText;
			_dependencyType.Format.FormatType = FormatType.Custom;
			_dependencyType.Format.Format = Globals.Formatters.EnumDisplayNameFormatter;
			_dependencyType.Format.FormatString = null;
			_tree.OptionsView.AllowGlyphSkinning = true;
			_tree.CustomDrawNodeImages += new CustomDrawNodeImagesEventHandler(_tree_CustomDrawNodeImages);
		}

		private void _tree_CustomDrawNodeImages(object sender, CustomDrawNodeImagesEventArgs e)
		{
			// While unbound, Handled stays false and the tree draws node images by itself.
			if (!IsBound)
			{
				return;
			}
			// The standard image is drawn first and the badge is painted over it; setting Handled
			// at the end stops a second default draw.
			e.DefaultDraw();
			if (_tree.GetDataRecordByNode(e.Node) is DependencyTreeGridItem dependencyTreeGridItem)
			{
				switch (dependencyTreeGridItem.Status)
				{
				case DependencyItemStatus.Selected:
					break;
				case DependencyItemStatus.Affected:
                    {
						// The badge is a 12x12 square at X + Width - 11 and Y + 17. Inflating it
						// by (-5,-1) leaves a 2x10 white strip centred behind the icon.
						Rectangle rectangle = new Rectangle(e.Bounds.X + e.Bounds.Width - 17 + 6, e.Bounds.Y + 17, 12, 12);
						Rectangle rectangle2 = rectangle;
						rectangle2.Inflate(-5, -1);
						e.Graphics.FillRectangle(e.Cache.GetSolidBrush(Color.White), rectangle2);
						e.Graphics.DrawImage(Helpers.ImageHelper.GetImage16(ImageType.BadDependency), rectangle);
						break;
					}
				case DependencyItemStatus.RequiredToPerform:
				case DependencyItemStatus.RequiredToSee:
                    {
						Rectangle rectangle = new Rectangle(e.Bounds.X + e.Bounds.Width - 17 + 6, e.Bounds.Y + 17, 12, 12);
						Rectangle rectangle3 = rectangle;
						// Inflating by (-3,-4) shrinks the white backing to 6x4 inside the 12x12
						// badge, and the prohibited icon is tinted dark red through the colour
						// attributes.
						rectangle3.Inflate(-3, -4);
						Bitmap icon_16_prohibited = Images.icon_16_prohibited;
						e.Graphics.FillRectangle(e.Cache.GetSolidBrush(Color.White), rectangle3);
						e.Graphics.DrawImage(icon_16_prohibited, rectangle, 0, 0, icon_16_prohibited.Width, icon_16_prohibited.Height, GraphicsUnit.Pixel, ImageColorizer.GetColoredAttributes(Color.FromArgb(188, 0, 0)));
						break;
					}
				}
			}
			e.Handled = true;
		}

		/// <summary>
		/// Only the title column is compared here, using the shared string comparer on DisplayText.
		/// For example, a comparer result of -1 stays -1 when ascending and becomes 1 when
		/// descending.
		/// </summary>
		private void _tree_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
		{
			if (e.Column == _displayTitle)
			{
				DependencyTreeGridItem dependencyTreeGridItem = (DependencyTreeGridItem)_tree.GetDataRecordByNode(e.Node1);
				DependencyTreeGridItem dependencyTreeGridItem2 = (DependencyTreeGridItem)_tree.GetDataRecordByNode(e.Node2);
				int num = UiGlobals.Comparers.DefaultStringComparer.Compare(dependencyTreeGridItem.DisplayText, dependencyTreeGridItem2.DisplayText);
				e.Result = ((e.SortOrder == SortOrder.Ascending) ? num : (-num));
			}
		}

		/// <summary>
		/// The tree handles the key first, then the event is marked handled so it does not travel
		/// further.
		/// </summary>
		public void PerformOnKeyDown(KeyEventArgs e)
		{
			_tree.PerformKeyDown(e);
			e.Handled = true;
		}

		public bool CanPerformOnKeyDown(KeyEventArgs e)
		{
			return _tree.CanPerformKeyDown(e);
		}

		/// <summary>
		/// If the view model does not implement ISearchable, nothing happens.
		/// </summary>
		public void Search(string criteria)
		{
			(base.ViewModel as ISearchable)?.Search(criteria);
		}

		private void _tree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
		{
			if (!IsBound)
			{
				return;
			}
			_ = _tree.GetDataRecordByNode(e.Node) as DependencyTreeGridItem;
		}

		/// <summary>
		/// Every node the tree creates is a DependencyTreeListNode and starts expanded, which goes
		/// with AutoExpand.
		/// </summary>
		private void _tree_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
		{
			DependencyTreeListNode dependencyTreeListNode = new DependencyTreeListNode(e.NodeID, e.Owner)
			{
				Expanded = true
			};
			e.Node = dependencyTreeListNode;
		}

		private void _tree_DoubleClick(object sender, EventArgs e)
		{
			OnDoubleClick(e);
		}

		private void _tree_EndSorting(object sender, EventArgs e)
		{
			foreach (TreeListNode node in _tree.GetNodeList())
			{
				if (node is DependencyTreeListNode)
				{
					_ = (DependencyTreeGridItem)_tree.GetDataRecordByNode(node);
				}
			}
		}

		private void _tree_FilterNode(object sender, FilterNodeEventArgs e)
		{
			IBaseGridViewModel iBaseGridViewModel = (IBaseGridViewModel)base.ViewModel;
			if (e.Handled || !iBaseGridViewModel.IsSearch)
			{
				return;
			}
			_ = _tree.GetDataRecordByNode(e.Node) as DependencyTreeGridItem;
		}

		/// <summary>
		/// When the focus moves and nothing is selected, the focused node is added so that at least
		/// one row stays selected.
		/// </summary>
		private void _tree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (_tree.Selection.Count == 0 && e.Node != null)
			{
				_tree.Selection.Add(e.Node);
			}
		}

		private void _tree_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
		{
		}

		/// <summary>
		/// An ImageType of 0 means no image, so the node keeps its default image index.
		/// </summary>
		private void _tree_GetStateImage(object sender, GetStateImageEventArgs e)
		{
			DependencyTreeGridItem dependencyTreeGridItem = _tree.GetDataRecordByNode(e.Node) as DependencyTreeGridItem;
			if (dependencyTreeGridItem != null && dependencyTreeGridItem.ImageType != 0)
			{
				e.NodeImageIndex = UiGlobals.ImageStore16.IndexOf(dependencyTreeGridItem.ImageType);
			}
		}

		/// <summary>
		/// The data source is set before the handler gets the view model. The handler then pulls
		/// the current row and selection and pushes them back, so the tree and the view model agree
		/// before AutoFit sizes the columns.
		/// </summary>
		private void ListView_ViewModelBinding(object sender, EventArgs e)
		{
			IBaseGridViewModel iBaseGridViewModel = (IBaseGridViewModel)base.ViewModel;
			_tree.DataSource = iBaseGridViewModel.ItemsSource;
			_treeListHandler.ViewModel = iBaseGridViewModel;
			_treeListHandler.PullCurrent();
			_treeListHandler.PullSelection();
			_treeListHandler.PushCurrent();
			_treeListHandler.PushSelection();
			_tree.AutoFit();
		}

		/// <summary>
		/// The handler is detached before the data source is cleared, the reverse of the binding
		/// order.
		/// </summary>
		private void ListView_ViewModelUnbinding(object sender, EventArgs e)
		{
			_ = (IBaseGridViewModel)base.ViewModel;
			_treeListHandler.ViewModel = null;
			_tree.DataSource = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Binds the title, type and status columns to DisplayText, ObjectType and Status, and
		/// links rows through Id and ParentId. Column moving, resizing, menus, editing and
		/// per-column filtering are all turned off.
		/// </summary>
		private void InitializeComponent()
		{
            _displayTitle = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            _displayNameEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            _tree = new Garvanex.Controls.Grids.CustomTreeList.CscTreeList2();
            _objectType = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            _objectTypeEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            _dependencyType = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            _dependencyTypeEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            ((System.ComponentModel.ISupportInitialize)_displayNameEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_tree).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_objectTypeEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_dependencyTypeEdit).BeginInit();
            SuspendLayout();
            // 
            // _displayTitle
            // 
            _displayTitle.AppearanceCell.Options.UseTextOptions = true;
            _displayTitle.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            _displayTitle.AppearanceHeader.Options.UseTextOptions = true;
            _displayTitle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            _displayTitle.Caption = "TITLE";
            _displayTitle.ColumnEdit = _displayNameEdit;
            _displayTitle.FieldName = "DisplayText";
            _displayTitle.MinWidth = 200;
            _displayTitle.Name = "_displayTitle";
            _displayTitle.OptionsFilter.AllowAutoFilter = false;
            _displayTitle.OptionsFilter.AllowFilter = false;
            _displayTitle.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            _displayTitle.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            _displayTitle.Visible = true;
            _displayTitle.VisibleIndex = 0;
            _displayTitle.Width = 400;
            // 
            // _displayNameEdit
            // 
            _displayNameEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            _displayNameEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
            _displayNameEdit.AutoHeight = false;
            _displayNameEdit.IsInstantUpdate = false;
            _displayNameEdit.Name = "_displayNameEdit";
            // 
            // _tree
            // 
            _tree.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            _tree.Appearance.Empty.Options.UseBackColor = true;
            _tree.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            _tree.Appearance.FocusedRow.Options.UseBackColor = true;
            _tree.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            _tree.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            _tree.Appearance.HeaderPanel.Options.UseFont = true;
            _tree.Appearance.HeaderPanel.Options.UseForeColor = true;
            _tree.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            _tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
            _tree.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            _tree.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            _tree.Appearance.Row.Options.UseBackColor = true;
            _tree.Appearance.Row.Options.UseFont = true;
            _tree.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
            _tree.Appearance.SelectedRow.Options.UseBackColor = true;
            _tree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            _displayTitle,
            _objectType,
            _dependencyType});
            _tree.Dock = System.Windows.Forms.DockStyle.Fill;
            _tree.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            _tree.KeyFieldName = "Id";
            _tree.Location = new System.Drawing.Point(0, 0);
            _tree.Margin = new System.Windows.Forms.Padding(0);
            _tree.Name = "_tree";
            _tree.OptionsBehavior.AllowCopyToClipboard = false;
            _tree.OptionsBehavior.AutoPopulateColumns = false;
            _tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            _tree.OptionsBehavior.Editable = false;
            _tree.OptionsBehavior.EnableFiltering = true;
            _tree.OptionsBehavior.PopulateServiceColumns = true;
            _tree.OptionsBehavior.ReadOnly = true;
            _tree.OptionsCustomization.AllowBandMoving = false;
            _tree.OptionsCustomization.AllowBandResizing = false;
            _tree.OptionsCustomization.AllowColumnMoving = false;
            _tree.OptionsCustomization.AllowColumnResizing = false;
            _tree.OptionsCustomization.AllowQuickHideColumns = false;
            _tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
            _tree.OptionsFilter.AllowFilterEditor = false;
            _tree.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            _tree.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
            _tree.OptionsLayout.AddNewColumns = false;
            _tree.OptionsMenu.EnableColumnMenu = false;
            _tree.OptionsMenu.EnableFooterMenu = false;
            _tree.OptionsMenu.ShowAutoFilterRowItem = false;
            _tree.OptionsNavigation.AutoMoveRowFocus = true;
            _tree.OptionsNavigation.UseTabKey = true;
            _tree.OptionsSelection.EnableAppearanceFocusedCell = false;
            _tree.OptionsView.AllowGlyphSkinning = true;
            _tree.OptionsView.AllowHtmlDrawHeaders = true;
            _tree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            _tree.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            _tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            _tree.OptionsView.ShowHorzLines = false;
            _tree.OptionsView.ShowIndicator = false;
            _tree.OptionsView.ShowVertLines = false;
            _tree.ParentFieldName = "ParentId";
            _tree.PreviewFieldName = "Preview";
            _tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            _displayNameEdit,
            _dependencyTypeEdit,
            _objectTypeEdit});
            _tree.RowHeight = 32;
            _tree.Size = new System.Drawing.Size(507, 288);
            _tree.TabIndex = 5;
            // 
            // _objectType
            // 
            _objectType.AppearanceCell.Options.UseTextOptions = true;
            _objectType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            _objectType.Caption = "TYPE";
            _objectType.ColumnEdit = _objectTypeEdit;
            _objectType.FieldName = "ObjectType";
            _objectType.MinWidth = 75;
            _objectType.Name = "_objectType";
            _objectType.OptionsFilter.AllowAutoFilter = false;
            _objectType.OptionsFilter.AllowFilter = false;
            _objectType.Visible = true;
            _objectType.VisibleIndex = 1;
            // 
            // _objectTypeEdit
            // 
            _objectTypeEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            _objectTypeEdit.AutoHeight = false;
            _objectTypeEdit.IsInstantUpdate = false;
            _objectTypeEdit.Name = "_objectTypeEdit";
            // 
            // _dependencyType
            // 
            _dependencyType.AppearanceCell.Options.UseTextOptions = true;
            _dependencyType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            _dependencyType.Caption = "STATUS";
            _dependencyType.ColumnEdit = _dependencyTypeEdit;
            _dependencyType.FieldName = "Status";
            _dependencyType.MinWidth = 75;
            _dependencyType.Name = "_dependencyType";
            _dependencyType.OptionsFilter.AllowAutoFilter = false;
            _dependencyType.OptionsFilter.AllowFilter = false;
            _dependencyType.Visible = true;
            _dependencyType.VisibleIndex = 2;
            // 
            // _dependencyTypeEdit
            // 
            _dependencyTypeEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            _dependencyTypeEdit.AutoHeight = false;
            _dependencyTypeEdit.IsInstantUpdate = false;
            _dependencyTypeEdit.Name = "_dependencyTypeEdit";
            // 
            // DependencyTreeListView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_tree);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "DependencyTreeListView";
            Size = new System.Drawing.Size(507, 288);
            ((System.ComponentModel.ISupportInitialize)_displayNameEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)_tree).EndInit();
            ((System.ComponentModel.ISupportInitialize)_objectTypeEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)_dependencyTypeEdit).EndInit();
            ResumeLayout(false);
        }
		/// <summary>
		/// Node type produced by _tree_CreateCustomNode; it adds no members beyond passing its id
		/// and owner to TreeListNode.
		/// </summary>
		private sealed class DependencyTreeListNode : TreeListNode
		{
			public DependencyTreeListNode(int id, TreeListNodes owner)
				: base(id, owner)
			{
			}
		}
	}
}
