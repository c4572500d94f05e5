using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view that handles keys its form passes on (for instance Delete in a grid).
    /// </summary>
    public interface IInputEventPerformer
    {
        bool CanPerformOnKeyDown(KeyEventArgs e);

        void PerformOnKeyDown(KeyEventArgs e);
    }
}
