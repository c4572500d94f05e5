/*
 * Carries the resource involved in a pending change and a Cancel flag that handlers can set.
 */
using System;
using CentralServer;

namespace Garvanex.Shell
{
    public class ResourceChangingEventArgs : EventArgs
    {
        public ResourceChangingEventArgs()
        {
        }
        public IResource Resource { get; set; }

        public bool Cancel { get; set; }
    }
}
