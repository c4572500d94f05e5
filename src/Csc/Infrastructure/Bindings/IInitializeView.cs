using System.Drawing;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view that sizes itself before its dialog is shown.
    /// </summary>
    public interface IInitializeView
    {
        /// <summary>
        /// The size the view chose for itself in InitializeView.
        /// </summary>
        Size InitialSize { get; }

        void InitializeView(Size proposedSize, Size maximumSize);
    }
}
