/*
 * Grants access only when the global admin permissions include every permission passed to the
 * constructor.
 */
using Csc.Infrastructure.Bindings.Commands;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.TableViews
{
    public class UserPermissionsRestriction : IRestriction
    {
        private readonly IReadOnlyCollection<CentralServer.AdminPermissions> _userPermissions;

        public UserPermissionsRestriction(IEnumerable<CentralServer.AdminPermissions> requiredPermissions)
        {
            // Copies the input into a read-only list, so later changes to the caller's collection
            // have no effect.
            _userPermissions = new List<CentralServer.AdminPermissions>(requiredPermissions).AsReadOnly();
        }

        public UserPermissionsRestriction(params CentralServer.AdminPermissions[] requiredPermission)
            : this((IEnumerable<CentralServer.AdminPermissions>)requiredPermission)
        {
        }

        /// <inheritdoc />
        public bool CheckAccess()
        {
            if (_userPermissions != null)
                return _userPermissions.All(Globals.AdminPermissions.Contains);
            else
                return true;
        }
    }
}
