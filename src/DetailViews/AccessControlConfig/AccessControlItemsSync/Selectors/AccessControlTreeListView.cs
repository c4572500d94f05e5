/*
 * Shows AccessControlTreeGridItem records from a grid view model as a checkable, single-column
 * tree built from their Id and ParentId fields. Binding the view model sets the data source and
 * syncs the current node and selection through a shared handler; unbinding detaches both. A custom
 * comparer keeps virtual group rows and real items apart and orders rows by display text. After
 * every sort, each node writes its visible position back to its item. Keystrokes and search text
 * are passed on to the tree and the view model.
 */
using Garvanex.Controls.Editors.GlyphSkinnedTextEdit;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;
using static Garvanex.Controls.UiGlobals;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Csc.Views.Grids;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Selectors;

public class AccessControlTreeListView : Garvanex.Controls.Controls.CscXtraView, Csc.Infrastructure.Bindings.ISearchable, Csc.Infrastructure.Bindings.IInputEventPerformer
{
  private readonly Garvanex.Controls.Grids.Helpers.TreeListBaseGridViewModelHandler _treeListHandler;
  private IContainer components;
  private CscTreeListColumn _displayTitle;
  private RepositoryItemGlyphSkinnedTextEdit _repositoryItemGlyphSkinnedTextEdit;
  private CscTreeList2 _tree;

  public AccessControlTreeListView()
  {
    this.InitializeComponent();
    // Created after InitializeComponent, because the handler wraps _tree, which does not exist
    // until then.
    this._treeListHandler = new Garvanex.Controls.Grids.Helpers.TreeListBaseGridViewModelHandler((Garvanex.Controls.Grids.CustomTreeList.ICscTreeList2) this._tree);
    ((Garvanex.Controls.Grids.CustomTreeList.ICscTreeList2) this._tree).DefaultUi();
    // Checking or unchecking a node also applies to its child nodes.
    this._tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
    this._tree.OptionsBehavior.AllowExpandOnDblClick = true;
    this._tree.OptionsView.ShowButtons = true;
    this._tree.OptionsView.ShowColumns = false;
    this._tree.GetNodeDisplayValue += new GetNodeDisplayValueEventHandler(this._tree_GetNodeDisplayValue);
    this._tree.SingleSelect().Readonly().CapitalizeColumnCaptions().AutoFit();
    this._tree.IsHotTrackEnabled = true;
    this._tree.StateImageList = (object) Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;
    this._tree.GetStateImage += new GetStateImageEventHandler(this._tree_GetStateImage);
    // Every node comes from _tree_CreateCustomNode, and _tree_EndSorting relies on that when it
    // numbers nodes.
    this._tree.CreateCustomNode += new CreateCustomNodeEventHandler(this._tree_CreateCustomNode);
    this.ViewModelBinding += new EventHandler(this.ListView_ViewModelBinding);
    this.ViewModelUnbinding += new EventHandler(this.ListView_ViewModelUnbinding);
    this._tree.AutoExpand = true;
    this._tree.KeepFocusedNode = true;
    // Replaces the Extended filter mode set in InitializeComponent, because the constructor runs
    // after it.
    this._tree.OptionsFilter.FilterMode = FilterMode.Smart;
    this._tree.BeforeFocusNode += new BeforeFocusNodeEventHandler(this._tree_BeforeFocusNode);
    this._tree.FilterNode += new FilterNodeEventHandler(this._tree_FilterNode);
    this._tree.OptionsBehavior.KeepSelectedOnClick = false;
    this._tree.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this._tree_FocusedNodeChanged);
    this._tree.EndSorting += new EventHandler(this._tree_EndSorting);
    this._tree.CompareNodeValues += new CompareNodeValuesEventHandler(this._tree_CompareNodeValues);
    this._tree.ShowCheckboxInHeader = true;
    this._tree.OptionsView.ShowCheckBoxes = true;
    // This later assignment overrides the false set above, so column headers stay visible.
    this._tree.OptionsView.ShowColumns = true;
    this._tree.NodeChanged += new NodeChangedEventHandler(this._tree_NodeChanged);
  }

  private void _tree_NodeChanged(object sender, NodeChangedEventArgs e)
  {
  }

  [DefaultValue(false)]
  public bool MultiSelect
  {
    get => this._tree.OptionsSelection.MultiSelect;
    set => this._tree.OptionsSelection.MultiSelect = value;
  }

  [DefaultValue(true)]
  public bool ShowColumns
  {
    get => this._tree.OptionsView.ShowColumns;
    set => this._tree.OptionsView.ShowColumns = value;
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Garvanex.Controls.Grids.CustomTreeList.CscTreeList2 TreeList => this._tree;

  /// <summary>
  /// Sets Handled after passing the key to the tree, which tells the caller the key was consumed.
  /// </summary>
  public void PerformOnKeyDown(KeyEventArgs e)
  {
    this._tree.PerformKeyDown(e);
    e.Handled = true;
  }

  public bool CanPerformOnKeyDown(KeyEventArgs e) => this._tree.CanPerformKeyDown(e);

  /// <summary>
  /// Does nothing unless the bound view model implements ISearchable.
  /// </summary>
  public void Search(string criteria)
  {
    (this.ViewModel as ISearchable)?.Search(criteria);
  }

  private void _tree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
  {
  }

  /// <summary>
  /// Only the title column is compared, and every record is assumed to be an
  /// AccessControlTreeGridItem. Rows with the same IsVirtual flag compare by display text.
  /// Otherwise the virtual row counts as smaller. Example: a virtual row against a real one gives
  /// -1, so in ascending order the virtual row comes first; in descending order the result flips to
  /// 1.
  /// </summary>
  private void _tree_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
  {
    if (e.Column != this._displayTitle)
      return;
    AccessControlTreeGridItem record1 = (AccessControlTreeGridItem) this._tree.GetDataRecordByNode(e.Node1);
    AccessControlTreeGridItem record2 = (AccessControlTreeGridItem) this._tree.GetDataRecordByNode(e.Node2);
    if (record1.IsVirtual == record2.IsVirtual)
    {
      int num = Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer.Compare(record1.DisplayText, record2.DisplayText);
      e.Result = e.SortOrder == SortOrder.Ascending ? num : -num;
    }
    else
    {
      int num = record1.IsVirtual ? -1 : 1;
      e.Result = e.SortOrder == SortOrder.Ascending ? num : -num;
    }
  }

  /// <summary>
  /// Replaces the default node with AccessControlTreeListNode and starts it expanded.
  /// </summary>
  private void _tree_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
  {
    AccessControlTreeListView.AccessControlTreeListNode treeListNode1 = new AccessControlTreeListView.AccessControlTreeListNode(e.NodeID, e.Owner);
    treeListNode1.Expanded = true;
    AccessControlTreeListView.AccessControlTreeListNode treeListNode2 = treeListNode1;
    e.Node = (TreeListNode) treeListNode2;
  }

  private void _tree_DoubleClick(object sender, EventArgs e) => this.OnDoubleClick(e);

  /// <summary>
  /// Renumbers items from 0 in the order the nodes iterator visits them, so three nodes get 0, 1
  /// and 2. Nodes not made by _tree_CreateCustomNode are skipped and do not advance the counter.
  /// </summary>
  private void _tree_EndSorting(object sender, EventArgs e)
  {
    int index = 0;
    this._tree.NodesIterator.DoOperation((TreeListOperationDelegate) (node =>
    {
      if (!(node is AccessControlTreeListView.AccessControlTreeListNode))
        return;
      AccessControlTreeGridItem dataRecordByNode = (AccessControlTreeGridItem) this._tree.GetDataRecordByNode(node);
      int num = index;
      index = num + 1;
      dataRecordByNode.VisibleIndex = num;
    }));
  }

  private void _tree_FilterNode(object sender, FilterNodeEventArgs e)
  {
    IBaseGridViewModel viewModel = (IBaseGridViewModel) this.ViewModel;
    if (e.Handled)
      return;
    bool isSearch = viewModel.IsSearch;
  }

  /// <summary>
  /// If focus moves while nothing is selected, the focused node is added to the selection.
  /// </summary>
  private void _tree_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
  {
    if (this._tree.Selection.Count != 0 || e.Node == null)
      return;
    this._tree.Selection.Add(e.Node);
  }

  private void _tree_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
  {
  }

  /// <summary>
  /// Rows with ImageType None, or with no item, keep the tree's default state image.
  /// </summary>
  private void _tree_GetStateImage(object sender, GetStateImageEventArgs e)
  {
    AccessControlTreeGridItem node = this._tree.GetDataRecordByNode(e.Node) as AccessControlTreeGridItem;
    if (node == null || node.ImageType == ImageType.None)
      return;
    e.NodeImageIndex = Garvanex.Controls.UiGlobals.ImageStore16.IndexOf(node.ImageType);
  }

  /// <summary>
  /// The handler must hold the view model before the Pull and Push calls, which work through it.
  /// The focused node is then scrolled into view.
  /// </summary>
  private void ListView_ViewModelBinding(object sender, EventArgs e)
  {
    IBaseGridViewModel viewModel = (IBaseGridViewModel) this.ViewModel;
    this._tree.ForceInitialize();
    this._tree.DataSource = viewModel.ItemsSource;
    this._treeListHandler.ViewModel = viewModel;
    this._treeListHandler.PullCurrent();
    this._treeListHandler.PullSelection();
    this._treeListHandler.PushCurrent();
    this._treeListHandler.PushSelection();
    this._tree.MakeNodeVisible(this._tree.FocusedNode);
  }

  /// <summary>
  /// The handler is detached before the data source is cleared.
  /// </summary>
  private void ListView_ViewModelUnbinding(object sender, EventArgs e)
  {
    IBaseGridViewModel viewModel = (IBaseGridViewModel) this.ViewModel;
    this._treeListHandler.ViewModel = (IBaseGridViewModel) null;
    this._tree.DataSource = (object) null;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// KeyFieldName Id and ParentFieldName ParentId turn the flat item list into a tree. The single
  /// DisplayText column uses custom ascending sort, and that custom sort is what raises
  /// CompareNodeValues.
  /// </summary>
  private void InitializeComponent()
  {
    this._displayTitle = new CscTreeListColumn();
    this._repositoryItemGlyphSkinnedTextEdit = new RepositoryItemGlyphSkinnedTextEdit();
    this._tree = new CscTreeList2();
    this._repositoryItemGlyphSkinnedTextEdit.BeginInit();
    this._tree.BeginInit();
    this.SuspendLayout();
    this._displayTitle.AppearanceHeader.Options.UseTextOptions = true;
    this._displayTitle.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
    this._displayTitle.Caption = "TITLE";
    this._displayTitle.ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem) this._repositoryItemGlyphSkinnedTextEdit;
    this._displayTitle.FieldName = "DisplayText";
    this._displayTitle.Name = "_displayTitle";
    this._displayTitle.OptionsFilter.AllowAutoFilter = false;
    this._displayTitle.OptionsFilter.AllowFilter = false;
    this._displayTitle.SortMode = ColumnSortMode.Custom;
    this._displayTitle.SortOrder = SortOrder.Ascending;
    this._displayTitle.Visible = true;
    this._displayTitle.VisibleIndex = 0;
    this._repositoryItemGlyphSkinnedTextEdit.AllowGlyphSkinning = DefaultBoolean.True;
    this._repositoryItemGlyphSkinnedTextEdit.AllowHtmlDraw = DefaultBoolean.False;
    this._repositoryItemGlyphSkinnedTextEdit.AutoHeight = false;
    this._repositoryItemGlyphSkinnedTextEdit.IsInstantUpdate = false;
    this._repositoryItemGlyphSkinnedTextEdit.Name = "_repositoryItemGlyphSkinnedTextEdit";
    this._tree.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
    this._tree.Appearance.Empty.Options.UseBackColor = true;
    this._tree.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(251, 253, 251);
    this._tree.Appearance.FocusedRow.Options.UseBackColor = true;
    this._tree.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9f);
    this._tree.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
    this._tree.Appearance.HeaderPanel.Options.UseFont = true;
    this._tree.Appearance.HeaderPanel.Options.UseForeColor = true;
    this._tree.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(251, 253, 251);
    this._tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
    this._tree.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
    this._tree.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5f);
    this._tree.Appearance.Row.Options.UseBackColor = true;
    this._tree.Appearance.Row.Options.UseFont = true;
    this._tree.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 236, 215);
    this._tree.Appearance.SelectedRow.Options.UseBackColor = true;
    this._tree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this._tree.Columns.AddRange(new TreeListColumn[1]
    {
      (TreeListColumn) this._displayTitle
    });
    this._tree.Dock = DockStyle.Fill;
    this._tree.HotTrackBackColor = System.Drawing.Color.FromArgb(251, 253, 251);
    this._tree.KeyFieldName = "Id";
    this._tree.Location = new System.Drawing.Point(0, 0);
    this._tree.Margin = new Padding(0);
    this._tree.Name = "_tree";
    this._tree.OptionsBehavior.AllowCopyToClipboard = false;
    this._tree.OptionsBehavior.AutoPopulateColumns = false;
    this._tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
    this._tree.OptionsBehavior.Editable = false;
    this._tree.OptionsBehavior.EnableFiltering = true;
    this._tree.OptionsBehavior.PopulateServiceColumns = true;
    this._tree.OptionsBehavior.ReadOnly = true;
    this._tree.OptionsCustomization.AllowBandMoving = false;
    this._tree.OptionsCustomization.AllowBandResizing = false;
    this._tree.OptionsCustomization.AllowColumnMoving = false;
    this._tree.OptionsCustomization.AllowColumnResizing = false;
    this._tree.OptionsCustomization.AllowQuickHideColumns = false;
    this._tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
    this._tree.OptionsFilter.AllowFilterEditor = false;
    this._tree.OptionsFilter.FilterMode = FilterMode.Extended;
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
    this._tree.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
    this._tree.OptionsView.ShowBandsMode = DefaultBoolean.False;
    this._tree.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
    this._tree.OptionsView.ShowHorzLines = false;
    this._tree.OptionsView.ShowIndicator = false;
    this._tree.OptionsView.ShowVertLines = false;
    this._tree.ParentFieldName = "ParentId";
    this._tree.PreviewFieldName = "Preview";
    this._tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[1]
    {
      (DevExpress.XtraEditors.Repository.RepositoryItem) this._repositoryItemGlyphSkinnedTextEdit
    });
    this._tree.RowHeight = 32;
    this._tree.Size = new System.Drawing.Size(507, 288);
    this._tree.TabIndex = 5;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Controls.Add((Control) this._tree);
    this.Margin = new Padding(0);
    this.Name = "FolderTreeListView";
    this.Size = new System.Drawing.Size(507, 288);
    this._repositoryItemGlyphSkinnedTextEdit.EndInit();
    this._tree.EndInit();
    this.ResumeLayout(false);
  }

  /// <summary>
  /// Adds no members. Its type only marks nodes created by _tree_CreateCustomNode, so
  /// _tree_EndSorting can recognise them.
  /// </summary>
  private sealed class AccessControlTreeListNode : TreeListNode
  {
    public AccessControlTreeListNode(int id, TreeListNodes owner)
      : base(id, owner)
    {
    }
  }
}
