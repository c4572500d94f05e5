/*
 * Immutable triple saying that one recipient holds one permission verb on one resource.
 * UserPermissionComparer supplies its equality and ordering.
 */
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    public class PermissionBinding
    {
        public PermissionBinding(int recipientId, int resourceId, UserPermissions permission)
        {
            RecipientId = recipientId;
            ResourceId = resourceId;
            Permission = permission;
        }

        public int RecipientId { get; }

        public int ResourceId { get; }

        public UserPermissions Permission { get; }
    }
}
