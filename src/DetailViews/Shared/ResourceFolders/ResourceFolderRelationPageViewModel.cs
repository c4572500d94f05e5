/*
 * Loads a resource's folder links and writes back what changed when the page is saved. Load sets
 * the fixed end of every link from the edited object, keeps the links read from the server in
 * _loaded, and passes the response to RelationViewModel. Save compares the grid's items with that
 * snapshot by Id and adds a create, update or delete request for each difference.
 * FillObjectRequest asks for ResourceFolderRelation objects so that the response passed to Load
 * contains these links.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    /// <summary>
    /// The folders page of a resource: the folders the resource is linked into, with the access
    /// given there. Saving creates, updates and deletes the links that changed.
    /// </summary>
    public class ResourceFolderRelationPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// A snapshot of the links as loaded. Save compares against it, so it must come from the
        /// same Load as the grid's items.
        /// </summary>
        private List<ResourceFolderRelation> _loaded = new List<ResourceFolderRelation>();

        public ResourceFolderRelationPageViewModel()
            : this(ResourceFolderRelationEditMode.Resource)
        {
        }

        /// <summary>
        /// Derived pages pass another edit mode. The mode decides which end of each link is fixed
        /// to the edited object in Load and Save.
        /// </summary>
        protected ResourceFolderRelationPageViewModel(ResourceFolderRelationEditMode editMode)
        {
            RelationViewModel = new ResourceFolderRelationViewModel(editMode);
            RegisterSubModel(() => RelationViewModel);
        }

        public ResourceFolderRelationViewModel RelationViewModel { get; }

        public bool IsLoaded { get; set; }

        public bool IsUnloadRequired => false;

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The edited object is the fixed end of every link on this page.
            if (RelationViewModel.EditMode == ResourceFolderRelationEditMode.Folder)
                RelationViewModel.FolderId = resource.Id;
            else
                RelationViewModel.ResourceId = resource.Id;

            // With no response the snapshot is empty, so a later Save treats every item in the
            // grid as new.
            _loaded = response?.GetCsObjects<ResourceFolderRelation>().ToList() ?? new List<ResourceFolderRelation>();
            RelationViewModel.Load(resource, response);
            // Changes are reset after loading, so the values just loaded are not reported as user
            // changes.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // The items are copied to a list once, because the delete pass below checks them for
            // every loaded link.
            var current = RelationViewModel.TableViewModel.Items.ToList();

            foreach (var item in current)
            {
                var relation = item.CreateResourceFolderRelation();
                if (RelationViewModel.EditMode == ResourceFolderRelationEditMode.Folder)
                    relation.FolderId = resource.Id;
                else if (RelationViewModel.EditMode == ResourceFolderRelationEditMode.Resource)
                    relation.ResourceId = resource.Id;

                // A link is matched to the snapshot only by Id.
                var stored = _loaded.FirstOrDefault(x => x.Id == item.Id);
                if (stored == null)
                {
                    // New links get a fresh id in the database of the edited object.
                    relation.Id = Globals.CurrentSession.IdGenerator.GetNextId();
                    relation.DatabaseType = resource.DatabaseType;
                    request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.CreateValue, relation));
                }
                else if (stored.IsEditable != relation.IsEditable
                         || stored.IsVisibleToSubfolders != relation.IsVisibleToSubfolders
                         || stored.IsEditableToSubfolders != relation.IsEditableToSubfolders)
                {
                    // Only changes to IsEditable or to the two subfolder flags lead to an update.
                    // For example, a loaded link whose IsVisibleToSubfolders went from false to
                    // true is sent once with Update, and an item whose three values all match its
                    // loaded link sends nothing.
                    request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Update, relation));
                }
            }

            // Links removed from the grid are deleted.
            foreach (var stored in _loaded.Where(x => current.All(item => item.Id != x.Id)))
            {
                // The loaded object itself is sent, not a new one built from an item. For example,
                // with links 1 and 2 loaded and only link 2 and a new item left in the grid, link
                // 1 is deleted and the new item is created with a fresh id.
                request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.DeleteValue, stored));
            }
        }

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.ResourceFolderRelation);
        }
    }
}
