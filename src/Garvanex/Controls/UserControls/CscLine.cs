using Garvanex.Controls.Shapes;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// Separator line between the parts of a screen.
    /// </summary>
    public class CscLine : Line
    {
    }
}
