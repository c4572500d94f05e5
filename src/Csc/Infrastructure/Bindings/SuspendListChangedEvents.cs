using System;
using System.Collections.Generic;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Holds back the ListChanged events of a list while it exists (see
    /// <see cref="Helpers.SuspendListChangedEvents(System.Collections.IEnumerable, bool)"/>); with
    /// reset, one Reset event is raised when it is disposed.
    /// </summary>
    public sealed class SuspendListChangedEvents<T> : IDisposable
    {
        private IDisposable _suspension;

        public SuspendListChangedEvents(IList<T> list, bool reset)
        {
            _suspension = Helpers.SuspendListChangedEvents(list, reset);
        }

        public void Dispose()
        {
            _suspension?.Dispose();
            _suspension = null;
        }
    }
}
