using System;

namespace Garvanex.Shell.Views.Common.Folders
{
    /// <summary>
    /// The view model which is able to handle assigning a user to a folder rather then default resource
    /// </summary>
    public class AccessibleFoldersPageSelectorViewModel : FoldersPageSelectorViewModel
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public AccessibleFoldersPageSelectorViewModel()
            : base(resource => resource.Type == CentralServer.ResourceType.Folder,
                  x => x.UserOrGroupId, x => x.FolderId, (relation, resource, assignedResource) =>
                   {
                       // The relation's user or group comes from the first argument and its folder
                       // from the assigned resource, so only folders can be assigned.
                       relation.UserOrGroupId = resource;
                       relation.FolderId = assignedResource;
                   })
        {

        }
        #endregion
    }
}
