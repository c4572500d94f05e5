using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view model that announces the items it deleted.
    /// </summary>
    public interface IDeleteItems
    {
        event EventHandler<DeleteEventArgs> Deleted;
    }
}
