using System;
using System.Collections;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The items that were deleted.
    /// </summary>
    public class DeleteEventArgs : EventArgs
    {
        public DeleteEventArgs(IList items)
        {
            Items = items;
        }

        public IList Items { get; }
    }
}
