using System.Drawing;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view that sizes itself before its dialog is shown.
    /// </summary>
    public interface IInitializeView
    {
        void InitializeView(Size proposedSize, Size maximumSize);
    }
}
