using System;
using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Picks one resource; neither edits nor deletes. Create actions are only those the caller
    /// adds with AddCreateAction.
    /// </summary>
    public class SelectSingleResourceSelectorViewModel : EditableCsObjectSelectorViewModel<IResource>
    {
        public SelectSingleResourceSelectorViewModel(Func<IEnumerable<IResource>> getResourcesDelegate)
            : base(false, getResourcesDelegate)
        {
        }
    }
}
