/*
 * Marks a member as limited to users holding a single admin permission.
 */
using CentralServer;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Data
{
    public class RequiredPermissionAttribute : Csc.Infrastructure.Bindings.RestrictionAttribute
    {
        public RequiredPermissionAttribute(AdminPermissions userPermission)
        {
            Restriction = new UserPermissionsRestriction(new[] {userPermission});
        }
    }
}
