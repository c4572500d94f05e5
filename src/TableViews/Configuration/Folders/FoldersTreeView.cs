/*
 * Shows folders as a tree with a single title column bound to DisplayText. Each node gets an icon
 * picked from the shared 16-pixel image store. The constructor builds the column, attaches its
 * glyph-skinned text editor to the tree's repository, and sets the banner that shows folder
 * information and limitations. The view pairs with FoldersTreeViewModel through the generic base
 * type.
 */
using System;
using DevExpress.XtraTreeList;
using Garvanex.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Editors.GlyphSkinnedTextEdit;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.CustomTreeList;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraTreeList.Columns;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.Folders
{
    public class FoldersTreeView : TreeView<FoldersTableItem, FoldersTreeViewModel>
    {
        private readonly CscTreeListColumn _displayTitle;
        private readonly RepositoryItemGlyphSkinnedTextEdit _repositoryItemGlyphSkinnedTextEdit;

        public FoldersTreeView()
        {
            _displayTitle = new CscTreeListColumn();

            _repositoryItemGlyphSkinnedTextEdit = new RepositoryItemGlyphSkinnedTextEdit();

            // The header caption is centered, and column filtering is turned off in both
            // auto-filter and regular form.
            _displayTitle.AppearanceHeader.Options.UseTextOptions = true;
            _displayTitle.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            _displayTitle.Caption = "TITLE";
            _displayTitle.ColumnEdit = _repositoryItemGlyphSkinnedTextEdit;
            _displayTitle.FieldName = "DisplayText";
            _displayTitle.Name = "_displayTitle";
            _displayTitle.OptionsFilter.AllowAutoFilter = false;
            _displayTitle.OptionsFilter.AllowFilter = false;
            // Sorting runs in custom sort mode and ascends by default, so node order is not plain
            // text order of DisplayText.
            _displayTitle.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            _displayTitle.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            _displayTitle.Visible = true;
            _displayTitle.VisibleIndex = 0;

            // Glyph skinning is on and HTML drawing is off, so title text is drawn literally.
            _repositoryItemGlyphSkinnedTextEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            _repositoryItemGlyphSkinnedTextEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
            _repositoryItemGlyphSkinnedTextEdit.AutoHeight = false;
            _repositoryItemGlyphSkinnedTextEdit.IsInstantUpdate = false;
            _repositoryItemGlyphSkinnedTextEdit.Name = "_repositoryItemGlyphSkinnedTextEdit";

            _tree.Columns.AddRange(new TreeListColumn[]
            {
                _displayTitle,
            });

            _tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
            {
                _repositoryItemGlyphSkinnedTextEdit
            });

            // StateImageList must be the same collection that ImageStore16.IndexOf indexes into,
            // or the index set in _tree_GetStateImage would point at the wrong image.
            _tree.StateImageList = UiGlobals.ImageStore16.ImageCollection;
            _tree.GetStateImage += _tree_GetStateImage;
            _tree.AutoExpand = true;
            _tree.OptionsBehavior.KeepSelectedOnClick = false;
            _tree.OptionsFilter.FilterMode = FilterMode.Smart;

            BannerDelegate = () => new TableViewBannerView
            {
                ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.Folders.GetEnumDisplayName(), Resources.FoldersTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.Folders.GetEnumDisplayName(), Resources.FoldersTableView_TableViewBanner_Limitiation_Content.ToUi()))
            };
        }

        /// <summary>
        /// Nodes whose record is not a FoldersTableItem, or whose ImageType is None, are left with
        /// the tree's default state image index.
        /// </summary>
        private void _tree_GetStateImage(object sender, GetStateImageEventArgs e)
        {            
            if (_tree.GetDataRecordByNode(e.Node) is not FoldersTableItem item)
                return;
            
            if(item.ImageType == ImageType.None)
                return;

            e.NodeImageIndex = UiGlobals.ImageStore16.IndexOf(item.ImageType);
        }
    }
}
