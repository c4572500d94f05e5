/*
 * Permissions view model for a resource page that lists which recipients hold permissions on that
 * resource. Candidate recipients are resources whose type appears as the From side of a verb
 * targeting this resource's type. System objects are excluded, except the built-in anonymous
 * account, and the list follows the default sort order. Each binding puts the listed recipient
 * against this resource, and rows are keyed by RecipientId. Inherited permissions are not
 * supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public sealed class ResourcesUsersViewModel : PermissionsViewModel
    {
        public override bool SupportsPermissionInheritance => false;

        public override void Load(ICSObject resource, ObjectResult response)
        {
            using (new UpdateManager(this, UpdateManager.UpdateMode.Blocked))
            {
                base.Load(resource, response);
                // Runs after base.Load so the permissions just loaded become the unchanged
                // baseline.
                ResetChanges();
            }
        }

        /// <inheritdoc />
        protected override PermissionMap CreatePermissionMap()
        {
            // Each row here is a recipient, so bindings are grouped by RecipientId.
            return new PermissionMap(x => x.RecipientId);
        }

        /// <inheritdoc />
        protected override IReadOnlyCollection<IResource> GetResources()
        {
            // The From types of these verbs decide which resource types can appear as recipients.
            var verbs = ServerModelHelpers.GetVerbs(ResourceType.None, Resource.Type);
            var list = Globals.CurrentSession.DataReader
                .GetData<Resource>(DatabaseType.CentralServer).Values
                .Where(
                    x => verbs.Select(v => v.From).Contains(x.Type) &&
                         (x.Id == SystemId.BuiltInAnonymousAccount || !x.IsSystemObject)).ToList();
            list.SortByDictionary(
                x => x.Id,
                Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.CentralServer)
                    .GetDefaultResourceSortOrder());
            return list;
        }

        protected override PermissionBinding GetUserPermission(IResource resource, UserPermissions userPermission)
        {
            // The listed resource is the recipient and the edited resource is the target, the
            // reverse of UserResourcesViewModel.
            return new PermissionBinding(resource.Id, Resource.Id, userPermission);
        }

        protected override IList<PermissionDefinition> GetPermissionDefinitions(IResource resource)
        {
            // The verbs offered in a row depend on both the recipient's type and this resource's
            // type.
            return ServerModelHelpers.GetVerbs(resource.Type, Resource.Type).ToList();
        }
    }
}
