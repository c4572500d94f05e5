/*
 * Shows the items of a grid view model as a read-only, single-select tree list with one HTML title
 * column and a per-row icon taken from each item's ImageType. The constructor configures the
 * inherited _tree and wraps it in a TreeListHandler. When a view model is bound, its ItemsSource
 * becomes the tree's data source, the handler receives the view model and pushes the current item,
 * and ListChanged is watched so that a moved item keeps focus. Unbinding removes that subscription
 * and detaches the handler. Nodes are created as ItemTreeListNode, so each one carries its Item
 * record.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views.Grids;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using CentralServer;
using Garvanex.Controls.Editors.GlyphSkinnedTextEdit;
using Csc.Infrastructure;
using DevExpress.XtraTreeList.Columns;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
    public class ItemsTreeListView : TreeListViewBase
    {
        private readonly TreeListHandler _treeListHandler;
        private System.ComponentModel.IContainer components;
        private CscTreeListColumn _title;
        private RepositoryItemGlyphSkinnedTextEdit _repositoryItemGlyphSkinnedTextEdit;

        public ItemsTreeListView()
        {
            this.InitializeComponent();
            _treeListHandler = new TreeListHandler(this._tree);

            _tree.DefaultUi();
            this._tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this._tree.OptionsBehavior.AllowExpandOnDblClick = true;
            this._tree.OptionsView.ShowButtons = true;
            this._tree.OptionsView.ShowColumns = false;
            this._tree.GetNodeDisplayValue += _tree_GetNodeDisplayValue;

            _tree.SingleSelect()
                .Readonly()
                .CapitalizeColumnCaptions()
                .AutoFit();

            this._tree.IsHotTrackEnabled = true;
            this._tree.StateImageList = UiGlobals.ImageStore16.ImageCollection;
            this._tree.GetStateImage += _tree_GetStateImage;
            this._tree.CreateCustomNode += _tree_CreateCustomNode;

            // Both handlers cast ViewModel to IBaseGridViewModel, so a view model of any other
            // type fails with InvalidCastException when it is bound or unbound.
            this.ViewModelBinding += ListView_ViewModelBinding;
            this.ViewModelUnbinding += ListView_ViewModelUnbinding;
            this.AutoExpand = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTreeList2 Tree => _tree;

        private void _tree_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
        {
            // Every node is built as ItemTreeListNode and starts collapsed.
            var node = new ItemTreeListNode(e.NodeID, e.Owner);
            node.Expanded = false;
            e.Node = node;
        }

        private sealed class ItemTreeListNode : TreeListNode
        {
            public ItemTreeListNode(int id, TreeListNodes owner) : base(id, owner)
            {
                // The record is read once when the node is built and kept in TableItem. The direct
                // cast throws if the record is not an Item, while _tree_GetStateImage uses as and
                // tolerates other records.
                this.TableItem = (Item) owner.TreeList.GetDataRecordByNode(this);
            }

            public Item TableItem { get; }
        }

        private void _tree_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
        }

        private void _tree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            Item item = _tree.GetDataRecordByNode(e.Node) as Item;

            if (item == null)
            {
                return;
            }

            // The same ImageStore16 supplies StateImageList in the constructor, so the index
            // returned here points into that image collection.
            e.NodeImageIndex = UiGlobals.ImageStore16.IndexOf(item.ImageType);
        }

        private void ListView_ViewModelBinding(object sender, EventArgs e)
        {
            IBaseGridViewModel viewModel = (IBaseGridViewModel) ViewModel;

            _tree.DataSource = viewModel.ItemsSource;

            _treeListHandler.DataSource = viewModel;
            _treeListHandler.PushCurrent();

            viewModel.ItemsSource.ListChanged += ItemsSource_ListChanged;
        }

        private void ItemsSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            IBaseGridViewModel viewModel = (IBaseGridViewModel) ViewModel;
            var _tree = this._tree;

            // Only moves are handled; other list changes pass through here without action. The
            // position is taken from viewModel.Current, not from e.NewIndex, and is used directly
            // as the node id; for example, Current moving to position 3 looks up FindNodeByID(3).
            if (e.ListChangedType == ListChangedType.ItemMoved)
            {
                // Get the item's new index.
                int newIndex = viewModel.ItemsSource.IndexOf(viewModel.Current);

                // Look up the treeListNode with the new index associated with it.
                var treeListNode = _tree.FindNodeByID(newIndex);

                // If the focus does not already match then...
                if (treeListNode != _tree.FocusedNode)
                {
                    // .. update the focus for the tree.
                    _tree.FocusedNode = _tree.FindNodeByID(newIndex);
                }
                else
                {
                    // Otherwise, perform a normal invalidation to update the layout and repaint the tree.
                    _tree.Invalidate();
                }
            }
        }

        /// <summary>
        /// Removes the handler added in ListView_ViewModelBinding. It reads ItemsSource from the
        /// current ViewModel, so that list must be the one that was subscribed, or the old list
        /// keeps a reference to this view.
        /// </summary>
        private void ListView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ((IBaseGridViewModel) ViewModel).ItemsSource.ListChanged -= ItemsSource_ListChanged;
            _treeListHandler.DataSource = null;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer Generated Code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._title = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._repositoryItemGlyphSkinnedTextEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemGlyphSkinnedTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // _tree
            // 
            this._tree.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            this._tree.Appearance.Empty.Options.UseBackColor = true;
            this._tree.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._tree.Appearance.FocusedRow.Options.UseBackColor = true;
            this._tree.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._tree.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            this._tree.Appearance.HeaderPanel.Options.UseFont = true;
            this._tree.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._tree.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._tree.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this._tree.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._tree.Appearance.Row.Options.UseBackColor = true;
            this._tree.Appearance.Row.Options.UseFont = true;
            this._tree.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
            this._tree.Appearance.SelectedRow.Options.UseBackColor = true;
            this._tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._title});
            this._tree.OptionsBehavior.AllowCopyToClipboard = false;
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
            this._tree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this._tree.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.True;
            this._tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this._tree.OptionsView.ShowHorzLines = false;
            this._tree.OptionsView.ShowIndicator = false;
            this._tree.OptionsView.ShowVertLines = false;
            this._tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._repositoryItemGlyphSkinnedTextEdit});
            // 
            // _title
            // 
            this._title.AppearanceHeader.Options.UseTextOptions = true;
            this._title.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._title.Caption = "TITLE";
            this._title.ColumnEdit = this._repositoryItemGlyphSkinnedTextEdit;
            this._title.FieldName = "HtmlDisplayName";
            this._title.Name = "_title";
            this._title.OptionsFilter.AllowAutoFilter = false;
            this._title.OptionsFilter.AllowFilter = false;
            this._title.Visible = true;
            this._title.VisibleIndex = 0;
            // 
            // _repositoryItemGlyphSkinnedTextEdit
            // 
            this._repositoryItemGlyphSkinnedTextEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._repositoryItemGlyphSkinnedTextEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._repositoryItemGlyphSkinnedTextEdit.AutoHeight = false;
            this._repositoryItemGlyphSkinnedTextEdit.IsInstantUpdate = false;
            this._repositoryItemGlyphSkinnedTextEdit.Name = "_repositoryItemGlyphSkinnedTextEdit";
            // 
            // ItemsTreeListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ItemsTreeListView";
            ((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemGlyphSkinnedTextEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
