using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A label with an image that acts as a button.
    /// </summary>
    public class CscLabelButton : CscIconButton
    {
    }
}
