/*
 * Access checks: one passes only when the current session reports the system folder accessible,
 * the other only when every required object type is globally allowed.
 */
using System.Linq;
using Csc.Infrastructure.Bindings.Commands;
using CentralServer;
using System.Collections.Generic;

namespace Garvanex.Shell.Views.TableViews
{
    public sealed class SystemFolderAccessibleRestriction : DelegateRestriction
    {
        private SystemFolderAccessibleRestriction()
			: base(() => Globals.CurrentSession?.IsSystemFolderAccessible ?? false) { }

        public static readonly IRestriction Instance = new SystemFolderAccessibleRestriction();
    }

    public class ObjectTypesRestriction : IRestriction
    {
        private readonly IReadOnlyCollection<CSObjectTypes> _objectTypes;

        public ObjectTypesRestriction(IEnumerable<CSObjectTypes> requiredObjectTypes)
        {
            // Copying the sequence means later changes to the caller's collection do not alter
            // this check.
            _objectTypes = new List<CSObjectTypes>(requiredObjectTypes).AsReadOnly();
        }

        public ObjectTypesRestriction(params CSObjectTypes[] requiredObjectType)
			: this((IEnumerable<CSObjectTypes>)requiredObjectType) { }

		public bool CheckAccess()
		{
			if (_objectTypes != null)
			{
				// With no required types, All returns true, so access is granted.
				return _objectTypes.All(Globals.AllowedObjectTypes.Contains);
			}
			return true;
		}
	}
}
