/*
 * A read-only, single-select DevExpress tree list that shows the items of a grid view model as
 * HTML-drawn titles, with an icon per item. The constructor sets the tree's options and hooks its
 * events. Binding points the tree and a TreeListHandler at the view model, then follows list moves
 * so focus stays on the view model's current item. Unbinding removes that subscription and clears
 * the handler.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Editors.GlyphSkinnedTextEdit;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Csc.Views;
using Csc.Views.Grids;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Items
{
    public class ItemsTreeListView : TreeListViewBase
    {
        /// <summary>
        /// Wraps this tree for the control's lifetime. Its DataSource is the view model while bound
        /// and null after unbinding.
        /// </summary>
        private readonly TreeListHandler _treeListHandler;

        public ItemsTreeListView()
        {
            InitializeComponent();
            _treeListHandler = new TreeListHandler(_tree);
            _tree.DefaultUi();
            _tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
            _tree.OptionsBehavior.AllowExpandOnDblClick = true;
            _tree.OptionsView.ShowButtons = true;
            _tree.OptionsView.ShowColumns = false;
            _tree.GetNodeDisplayValue += _tree_GetNodeDisplayValue;
            _tree.SingleSelect().Readonly().CapitalizeColumnCaptions().AutoFit();
            _tree.IsHotTrackEnabled = true;
            // Indices written by _tree_GetStateImage point into this shared 16-pixel collection,
            // so both must use the same image store.
            _tree.StateImageList = Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection;
            _tree.GetStateImage += _tree_GetStateImage;
            _tree.CreateCustomNode += _tree_CreateCustomNode;
            // These two handlers pair up, so the ListChanged subscription lasts only while a view
            // model is bound.
            ViewModelBinding += ListView_ViewModelBinding;
            ViewModelUnbinding += ListView_ViewModelUnbinding;
            AutoExpand = true;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTreeList2 Tree => _tree;

        #region GSM Modem definitions
        /// <summary>
        /// Gives each node typed access to the GridItem it shows.
        /// </summary>
        private sealed class ItemTreeListNode : TreeListNode
        {
            public ItemTreeListNode(int id, TreeListNodes owner) : base(id, owner)
            {
                // The record is read once, when the node is built. A non-null record that is not a
                // GridItem throws InvalidCastException, and a null record leaves TableItem null.
                TableItem = (GridItem)owner.TreeList.GetDataRecordByNode(this);
            }

            public GridItem TableItem { get; }
        }

        private void _tree_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
        {
            // Override the TreeListNode with the type of our tree node
            var node = new ItemTreeListNode(e.NodeID, e.Owner)
            {
                // Hierarchy must be collapsed by default
                Expanded = false
            };
            // Assigning e.Node makes the tree use ItemTreeListNode for every node it creates.
            e.Node = node;

        }
        private void _tree_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {

        }
        private void _tree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // A null or non-GridItem record gets no image and keeps the default.
            var item = (_tree.GetDataRecordByNode(e.Node) as GridItem);
            if (item is null)
                return;
            e.NodeImageIndex = UiGlobals.ImageStore16.IndexOf(item.ImageType);
        }
        #endregion

        private void ListView_ViewModelBinding(object sender, EventArgs e)
        {
            // The bound ViewModel must implement IBaseGridViewModel, or this cast throws.
            var viewModel = (IBaseGridViewModel)ViewModel;
            _tree.DataSource = viewModel.ItemsSource;
            _treeListHandler.DataSource = viewModel;
            // The handler gets the view model first, so PushCurrent acts on the new one.
            _treeListHandler.PushCurrent();
            viewModel.ItemsSource.ListChanged += ItemsSource_ListChanged;
        }
        private void ItemsSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            var myViewModel = (IBaseGridViewModel)ViewModel;
            var tl = _tree;
            // Only moves are handled. Adds, deletes and resets are left to the tree's own binding.
            if (e.ListChangedType==ListChangedType.ItemMoved)
            {

         // The list index is used as the node ID. If Current moved to position 3, node 3 is looked
         // up.
         var idx = myViewModel.ItemsSource.IndexOf(myViewModel.Current);
         // If that node already has focus, focus stays and the tree is only repainted to show the
         // new order.
         if (tl.FindNodeByID(idx)!=tl.FocusedNode)
         tl.FocusedNode = tl.FindNodeByID(idx);
         else
         tl.Invalidate();
            }
        }
        private void ListView_ViewModelUnbinding(object sender, EventArgs e)
        {
            var viewModel = (IBaseGridViewModel)ViewModel;
            // Unsubscribing before the handler is cleared stops the old list from calling back
            // into this view.
            viewModel.ItemsSource.ListChanged -= ItemsSource_ListChanged;
            _treeListHandler.DataSource = null;
        }
        #region Control Disposal/Initialization

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _title = new CscTreeListColumn();
            _repositoryItemGlyphSkinnedTextEdit = new RepositoryItemGlyphSkinnedTextEdit();
            ((System.ComponentModel.ISupportInitialize)(_tree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_repositoryItemGlyphSkinnedTextEdit)).BeginInit();
            SuspendLayout();
            // 
            // _tree
            // 
            _tree.Appearance.Empty.BackColor = Color.Transparent;
            _tree.Appearance.Empty.Options.UseBackColor = true;
            _tree.Appearance.FocusedRow.BackColor = Color.FromArgb(251, 253, 251);
            _tree.Appearance.FocusedRow.Options.UseBackColor = true;
            _tree.Appearance.HeaderPanel.Font = new Font("Segoe UI", 9F);
            _tree.Appearance.HeaderPanel.ForeColor = Color.Gray;
            _tree.Appearance.HeaderPanel.Options.UseFont = true;
            _tree.Appearance.HeaderPanel.Options.UseForeColor = true;
            _tree.Appearance.HideSelectionRow.BackColor = Color.FromArgb(251, 253, 251);
            _tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
            _tree.Appearance.Row.BackColor = Color.Transparent;
            _tree.Appearance.Row.Font = new Font("Segoe UI", 10.5F);
            _tree.Appearance.Row.Options.UseBackColor = true;
            _tree.Appearance.Row.Options.UseFont = true;
            _tree.Appearance.SelectedRow.BackColor = Color.FromArgb(204, 236, 215);
            _tree.Appearance.SelectedRow.Options.UseBackColor = true;
            _tree.Columns.AddRange(new TreeListColumn[] { _title });
            _tree.OptionsBehavior.AllowCopyToClipboard = false;
            _tree.OptionsBehavior.AutoPopulateColumns = false;
            _tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            _tree.OptionsBehavior.Editable = false;
            _tree.OptionsBehavior.EnableFiltering = true;
            _tree.OptionsBehavior.PopulateServiceColumns = true;
            _tree.OptionsBehavior.ReadOnly = true;
            _tree.OptionsCustomization.AllowBandMoving = false;
            _tree.OptionsCustomization.AllowColumnMoving = false;
            _tree.OptionsCustomization.AllowQuickHideColumns = false;
            _tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
            _tree.OptionsFilter.AllowFilterEditor = false;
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
            _tree.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            _tree.OptionsView.ShowBandsMode = DefaultBoolean.False;
            _tree.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            _tree.OptionsView.ShowHorzLines = false;
            _tree.OptionsView.ShowIndicator = false;
            _tree.OptionsView.ShowVertLines = false;
            _tree.RepositoryItems.AddRange(new RepositoryItem[] { _repositoryItemGlyphSkinnedTextEdit });
            // 
            // _title
            // 
            _title.AppearanceHeader.Options.UseTextOptions = true;
            _title.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            _title.Caption = "TITLE";
            _title.ColumnEdit = _repositoryItemGlyphSkinnedTextEdit;
            _title.FieldName = "HtmlDisplayName";
            _title.Name = "_title";
            _title.OptionsFilter.AllowAutoFilter = false;
            _title.OptionsFilter.AllowFilter = false;
            _title.Visible = true;
            _title.VisibleIndex = 0;
            // 
            // _repositoryItemGlyphSkinnedTextEdit
            // 
            _repositoryItemGlyphSkinnedTextEdit.AllowGlyphSkinning = DefaultBoolean.True;
            _repositoryItemGlyphSkinnedTextEdit.AllowHtmlDraw = DefaultBoolean.True;
            _repositoryItemGlyphSkinnedTextEdit.AutoHeight = false;
            _repositoryItemGlyphSkinnedTextEdit.IsInstantUpdate = false;
            _repositoryItemGlyphSkinnedTextEdit.Name = "_repositoryItemGlyphSkinnedTextEdit";

            // 
            // ItemsTreeListView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ItemsTreeListView";
            ((System.ComponentModel.ISupportInitialize)(_tree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_repositoryItemGlyphSkinnedTextEdit)).EndInit();
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The only column. It shows HtmlDisplayName through the glyph-skinned editor, which has
        /// HTML drawing turned on.
        /// </summary>
        private CscTreeListColumn _title;
        private RepositoryItemGlyphSkinnedTextEdit _repositoryItemGlyphSkinnedTextEdit;
        
        #endregion
    }
}
