using System;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// Tells about one resource, for instance one being made ready during an import.
    /// </summary>
    public class ResourceEventArgs : EventArgs
    {
        public ResourceEventArgs(IResource resource)
        {
            Resource = resource;
        }

        public IResource Resource { get; }
    }
}
