/*
 * Static helpers for folder hierarchies and modal folder pickers. GetDescendants rebuilds a
 * parent/child tree from a flat folder list with TreeBuilder and collects every id below a given
 * folder. GetFolderId finds an object's folder either directly from a resource or through its
 * parent resource in the session cache, falling back to 0. The selection methods fill a
 * FolderItemsTable with one FolderTreeGridItem per folder, host a FolderTreeListView in a selector
 * dialog, and read the current or selected rows only when the dialog's view model reports a
 * positive Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.Common.Folders;

internal static class FolderHelper
{
    public static ISet<int> GetDescendants(int folderId, IList<Folder> folders)
    {
        HashSet<int> descendants = [];
        // Top-level folders get ParentId 0 here rather than null, so BuildTree does not report
        // them as roots; that does not matter because its returned root list is discarded and only
        // the Children links it fills are used.
        List<TreeNode> nodes = [.. folders.Select(x => new TreeNode(x.Id, x.FolderId))];
        TreeBuilder builder = new();
        builder.BuildTree(nodes);
        // The starting folder itself is not included, and an unknown folderId yields an empty set.
        // For folders 1 (parent 0), 2 (parent 1) and 3 (parent 2), GetDescendants(1) returns {2,
        // 3}.
        if (nodes.ToDictionary(x => x.Id).TryGetValue(folderId, out TreeNode root))
        {
            foreach (TreeNode node in builder.GetAllDescendants(root))
            {
                _ = descendants.Add(node.Id);
            }
        }

        return descendants;
    }

    public static int GetFolderId(ICSObject csObject)
    {
        if (csObject is IResource resource)
        {
            return resource.FolderId;
        }

        // A null csObject, or one without a parent resource, gives id 0 and so folder 0.
        int id = csObject?.GetParentResourceId() ?? 0;
        if (id == 0)
        {
            return 0;
        }

        // The parent resource is looked up in the session cache for the object's database type; a
        // cache miss also yields folder 0.
        resource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(id, csObject.DatabaseType);
        if (resource == null)
        {
            return 0;
        }

        return resource.FolderId;
    }

    /// <summary>
    /// Offers every folder in the session cache, copied into an array before the dialog is built.
    /// </summary>
    public static bool SelectFolder(ref int id, ISet<int> unselectable = null)
    {
        System.Collections.Generic.ICollection<Folder> folders = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<Folder>().Values;
        return SelectFolder(ref id, [.. folders], unselectable);
    }

    public static bool SelectFolder(ref int id, IEnumerable<Folder> folders, ISet<int> unselectable = null)
    {
        FolderItemsTable itemsTable = new();
        foreach (Folder folder in folders)
        {
            // Folders listed in unselectable are still shown but flagged as not selectable; a null
            // set makes every row selectable.
            FolderTreeGridItem item = new(folder, unselectable == null || !unselectable.Contains(folder.Id));
            itemsTable.Items.Add(item);
        }

        SelectorBaseViewDialogViewModel selectorViewModel = new(itemsTable)
        {
            Caption = Csc.Data.Properties.Resources.Plurals_Folders,
            IconBitmap = ImageHelper.GetImage16(ImageType.Folder),
        };
        SelectorBaseView view = new()
        {
            Control = new FolderTreeListView { Dock = DockStyle.Fill, ViewModel = itemsTable },
            ViewModel = selectorViewModel,
            Caption = Csc.Data.Properties.Resources.Plurals_Folders,
        };
        ViewWrapper viewWrapper = new()
        {
            View = view,
            ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.HeaderLabel,
            Caption = Csc.Data.Properties.Resources.Plurals_Folders,
        };
        // Copied to a local because a ref parameter cannot be captured by the lambda below.
        int selectedId = id;
        // Preselects the row for the incoming id; if no row matches, Current starts as null.
        itemsTable.Current = itemsTable.Items.FirstOrDefault(x => x.Id == selectedId);
        DialogUtils.ShowDialogView(viewWrapper);
        // On cancel, id is left untouched and false is returned.
        if (!selectorViewModel.Result)
        {
            return false;
        }

        // If the dialog closes with no current row, the incoming id is kept.
        id = itemsTable.Current?.Id ?? id;
        return true;
    }

    public static bool SelectMultipleFolders(IEnumerable<Folder> folders, out int[] selected)
    {
        FolderItemsTable itemsTable = new();
        foreach (Folder folder in folders)
        {
            // In the multi-select picker every folder is selectable.
            FolderTreeGridItem item = new(folder, true);
            itemsTable.Items.Add(item);
        }

        MultipleSelectorBaseViewDialogViewModel selectorViewModel = new(itemsTable)
        {
            Caption = Csc.Data.Properties.Resources.Plurals_Folders,
            IconBitmap = ImageHelper.GetImage16(ImageType.Folder),
        };
        SelectorBaseView view = new()
        {
            Control = new FolderTreeListView { Dock = DockStyle.Fill, ViewModel = itemsTable, MultiSelect = true },
            ViewModel = selectorViewModel,
            Caption = Csc.Data.Properties.Resources.Plurals_Folders,
        };
        ViewWrapper viewWrapper = new()
        {
            View = view,
            ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.HeaderLabel,
            Caption = Csc.Data.Properties.Resources.Plurals_Folders,
        };
        // The out parameter must be assigned on every path, so a cancelled dialog returns null.
        selected = null;
        DialogUtils.ShowDialogView(viewWrapper);
        if (!selectorViewModel.Result)
        {
            return false;
        }

        // Ids are taken from all rows selected in the grid, not from Current.
        selected = [.. itemsTable.GetSelectedItems().Select(x => x.Id)];
        return true;
    }

}
