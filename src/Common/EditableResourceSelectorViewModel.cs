using System;
using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Resource selector that, when editable, also edits and deletes the resources and offers to
    /// create resources of the given object types.
    /// </summary>
    public class EditableResourceSelectorViewModel : EditableCsObjectSelectorViewModel<IResource>
    {
        public EditableResourceSelectorViewModel(bool isEditable, Func<IEnumerable<IResource>> getResourcesDelegate, params CSObjectTypes[] newObjectTypes)
            : base(isEditable, getResourcesDelegate, newObjectTypes)
        {
        }
    }
}
