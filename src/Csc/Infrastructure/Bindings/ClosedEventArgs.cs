using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A dialog closed: accepted (OK) or not.
    /// </summary>
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(bool isAccepted)
        {
            IsAccepted = isAccepted;
        }

        public bool IsAccepted { get; }
    }
}
