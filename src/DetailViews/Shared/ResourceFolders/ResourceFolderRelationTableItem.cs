using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    /// <summary>
    /// One row of the resource-folder links: which resource is linked into which folder, and what
    /// the folder's users may do with it there and in the subfolders.
    /// </summary>
    public class ResourceFolderRelationTableItem : PropertyChangedNotifier
    {
        private FolderAccessMode _accessMode = FolderAccessMode.View;
        private bool _isVisibleToSubfolders;
        private bool _isEditableToSubfolders;

        public ResourceFolderRelationTableItem()
        {
        }

        public ResourceFolderRelationTableItem(ResourceFolderRelation relation)
        {
            Id = relation.Id;
            FolderId = relation.FolderId;
            ResourceId = relation.ResourceId;
            DatabaseType = relation.DatabaseType;
            _accessMode = relation.IsEditable ? FolderAccessMode.Edit : FolderAccessMode.View;
            _isVisibleToSubfolders = relation.IsVisibleToSubfolders;
            _isEditableToSubfolders = relation.IsEditableToSubfolders;
        }

        /// <summary>
        /// The stored link's id; rows not saved yet have negative ids.
        /// </summary>
        public int Id { get; set; }

        public int FolderId { get; set; }

        public int ResourceId { get; set; }

        public DatabaseType DatabaseType { get; set; }

        /// <summary>
        /// Set while the row is made and not yet saved by the editor.
        /// </summary>
        public bool IsNew { get; set; }

        public FolderAccessMode AccessMode
        {
            get => _accessMode;
            set => SetProperty(ref _accessMode, value);
        }

        public bool IsVisibleToSubfolders
        {
            get => _isVisibleToSubfolders;
            set => SetProperty(ref _isVisibleToSubfolders, value);
        }

        public bool IsEditableToSubfolders
        {
            get => _isEditableToSubfolders;
            set => SetProperty(ref _isEditableToSubfolders, value);
        }

        /// <summary>
        /// The link as the server stores it.
        /// </summary>
        public ResourceFolderRelation CreateResourceFolderRelation()
        {
            return new ResourceFolderRelation
            {
                Id = Id,
                FolderId = FolderId,
                ResourceId = ResourceId,
                DatabaseType = DatabaseType,
                IsEditable = AccessMode == FolderAccessMode.Edit,
                IsVisibleToSubfolders = IsVisibleToSubfolders,
                IsEditableToSubfolders = IsEditableToSubfolders
            };
        }
    }
}
