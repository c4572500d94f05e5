/*
 * Declares InheritedFolders as a RelatedObjects keyed by int, adding no members of its own.
 */
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Common.Folders.AssignedFolders;

public class InheritedFolders : RelatedObjects<int>
{
    public InheritedFolders()
    {
    }
}
