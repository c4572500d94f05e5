using System.ComponentModel;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A dialog is about to close, accepted (OK) or not; setting Cancel keeps it open.
    /// </summary>
    public class ClosingEventArgs : CancelEventArgs
    {
        public ClosingEventArgs(bool isAccepted)
        {
            IsAccepted = isAccepted;
        }

        public bool IsAccepted { get; }
    }
}
