/*
 * Grid view models for folder tree lists. FolderItemsTable is a plain folder grid;
 * FolderItemsTable2 adds a virtual "all folders" row with id -1, keeps a selection, and tracks a
 * default folder whose row is flagged IsDefault and so shows a different icon. Selection changes
 * recompute the default from the selection, and every list change re-marks which row is the
 * default. UpdateFolders rebuilds the rows from the session folder cache and restores the previous
 * selection and default by id. FolderTreeGridItem wraps either a cached Folder or a virtual entry
 * with its own text and icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Views.Grids;
using System.Linq;

namespace Garvanex.Shell.Views.Common.Folders;

public class FolderItemsTable : BaseGridViewModel<FolderTreeGridItem>
{
    public FolderItemsTable() : base((BindingList<FolderTreeGridItem>)null)
    {
    }
}

public class FolderItemsTable2 : FolderItemsTable
{
    /// <summary>
    /// Virtual, selectable row with id -1 and parent -1; its negative id is what GetSelectedFolders
    /// treats as "no specific folders".
    /// </summary>
    private readonly FolderTreeGridItem _allFoldersFolderTreeGridItem = new(-1, Properties.Resources.Folder_All_folders, ImageType.AllFolder, -1, true, true);
    private int _defaultFolderId;

    public FolderItemsTable2()
    {
        SelectedItemsChanged += FolderItemsTable2_SelectedItemsChanged;
        Items.ListChanged += Items_ListChanged;
    }

    [NotifyPropertyChanged(false)]
    public int DefaultFolderId
    {
        get => _defaultFolderId;
        set
        {
            // Only when SetField2 reports a change are the rows re-marked and
            // DefaultFolderIdChanged raised.
            if (!SetField2(ref _defaultFolderId, value))
            {
                return;
            }

            RefreshDefaultFolder(value);
            OnDefaultFolderIdChanged();
        }
    }

    public event EventHandler DefaultFolderIdChanged;

    public int[] GetSelectedFolders()
    {
        int[] result = GetSelectedItems()?.Select(x => x.Id).ToArray();
        if (result == null)
        {
            return null;
        }

        // Selection {-1, 5} gives null, while {5, 7} gives [5, 7]; no selection also gives null.
        if (result.Any(x => x < 0))
        {
            return null;
        }

        return result;
    }

    /// <summary>
    /// Rows must be rebuilt before the all-folders row can be selected, since UpdateFolders resets
    /// Items.
    /// </summary>
    public void Initialize()
    {
        UpdateFolders();
        SelectDefaultFolder();
    }

    public void SelectDefaultFolder()
    {
        SetSelectedItems([_allFoldersFolderTreeGridItem]);
    }

    public void SelectFolders(IEnumerable<int> folders)
    {
        // Ids with no matching row are skipped silently.
        Dictionary<int, FolderTreeGridItem> dict = Items.ToDictionary(x => x.Id);
        List<FolderTreeGridItem> items = [];
        foreach (int folderId in folders)
        {
            if (dict.TryGetValue(folderId, out FolderTreeGridItem item))
            {
                items.Add(item);
            }
        }

        SetSelectedItems(items);
    }

    public void UpdateFolders()
    {
        // Captured before Reset because the rebuild creates new row objects; the old selection is
        // then mapped onto the new rows by id.
        IList<FolderTreeGridItem> selectedItems = GetSelectedItems();
        int defaultFolderId = DefaultFolderId;
        IReadOnlyEntityMap<Folder> folders = Globals.CurrentSession.DataReader.GetCache<Folder>();
        // The all-folders row is always first, followed by one selectable row per cached folder.
        Csc.Infrastructure.Bindings.Helpers.Reset(Items, new FolderTreeGridItem[] { _allFoldersFolderTreeGridItem }.Concat(folders.Values.Select(x => new FolderTreeGridItem(x, true))));
        Dictionary<int, FolderTreeGridItem> itemsDict = Items.ToDictionary(x => x.Id);
        List<FolderTreeGridItem> selectedItems2 = [];
        foreach (FolderTreeGridItem item in selectedItems)
        {
            if (itemsDict.TryGetValue(item.Id, out FolderTreeGridItem item2))
            {
                selectedItems2.Add(item2);
            }
        }

        // If none of the previously selected folders still exists, the selection falls back to the
        // all-folders row.
        if (selectedItems2.Count == 0)
        {
            selectedItems2.Add(_allFoldersFolderTreeGridItem);
        }

        // A default folder that no longer exists is replaced by one derived from the selection or
        // the first real row.
        if (Items.All(x => x.Id != defaultFolderId))
        {
            defaultFolderId = GetDefaultFolderId();
        }

        SetSelectedItems(selectedItems2);
        // Assigned after SetSelectedItems so that, if the selection change runs the handler, the
        // preserved default is the value that remains.
        DefaultFolderId = defaultFolderId;
    }

    protected virtual void OnDefaultFolderIdChanged()
    {
        DefaultFolderIdChanged?.Invoke(this, EventArgs.Empty);
    }

    protected virtual void OnListItemUpdated(int index)
    {
        OnListItemUpdated(new ListItemUpdatedEventArgs(index));
    }

    private void FolderItemsTable2_SelectedItemsChanged(object sender, EventArgs e)
    {
        // An empty selection leaves the current default unchanged.
        if (GetSelectedItems()?.Count != 0)
        {
            DefaultFolderId = GetDefaultFolderId();
        }
    }

    protected override bool GetIsItemVisible(FolderTreeGridItem item)
    {
        // Virtual rows such as all-folders are hidden while searching.
        if (IsSearch && item.IsVirtual)
        {
            return false;
        }

        return base.GetIsItemVisible(item);
    }

    private int GetDefaultFolderId()
    {
        // Picks the first non-virtual selected row in visible order, otherwise the first
        // non-virtual row overall. With only the all-folders row selected, the default becomes the
        // topmost real folder; with no real folders it is 0.
        FolderTreeGridItem folder = GetSelectedItems().Where(x => !x.IsVirtual).OrderBy(x => x.VisibleIndex).FirstOrDefault()
            ?? Items.Where(x => !x.IsVirtual).OrderBy(x => x.VisibleIndex).FirstOrDefault();
        return folder?.Id ?? 0;
    }

    private void Items_ListChanged(object sender, ListChangedEventArgs e)
    {
        // Needed because Reset creates new rows whose IsDefault starts false.
        RefreshDefaultFolder(DefaultFolderId);
    }

    private void RefreshDefaultFolder(int id)
    {
        // An id with no row leaves folder null, so every row loses its default flag; only rows
        // whose flag actually changes raise an update.
        FolderTreeGridItem folder = Items.FirstOrDefault(x => x.Id == id);
        for (int i = 0; i < Items.Count; i++)
        {
            FolderTreeGridItem item = Items[i];
            bool isDefault = item == folder;
            if (item.IsDefault != isDefault)
            {
                item.IsDefault = isDefault;
                OnListItemUpdated(i);
            }
        }
    }

}

public class FolderTreeGridItem
{
    private readonly CentralServer.Folder _folder;
    private readonly string _text;
    private readonly ImageType? _imageType;

    public FolderTreeGridItem(int id, string text, ImageType imageType, int? parentId, bool isSelectable, bool isVirtual)
    {
        Id = id;
        ParentId = parentId;
        _text = text;
        _imageType = imageType;
        IsSelectable = isSelectable;
        IsVirtual = isVirtual;
    }

    public FolderTreeGridItem(CentralServer.Folder folder, bool isSelectable)
    {
        Id = folder.Id;
        // Folder id 0 marks a top-level folder, which is stored as a null ParentId.
        ParentId = folder.FolderId == 0 ? null : folder.FolderId;
        _folder = folder;
        IsSelectable = isSelectable;
    }

    /// <summary>
    /// Virtual rows use their fixed text; folder rows are formatted with the resource formatter.
    /// </summary>
    public string Text => _text ?? _folder?.FormatWith(Globals.Formatters.ResourceFormatter);

    public bool IsDefault { get; set; }

    public int VisibleIndex { get; set; }

    public int Id { get; private set; }

    public bool IsVirtual { get; set; }

    /// <summary>
    /// An explicit image, set only by the virtual-row constructor, takes precedence over the
    /// default and normal folder icons.
    /// </summary>
    public ImageType ImageType => _imageType ?? (IsDefault ? ImageType.DefaultFolder : ImageType.Folder);

    public bool IsSelectable { get; }

    public int? ParentId { get; private set; }

    public string DisplayText => Text;
}
