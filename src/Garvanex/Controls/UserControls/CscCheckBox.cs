using Garvanex.Controls.BaseUserControls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The console's check box field (the views' designers make it; code that needs the detailed
    /// check box takes it as one).
    /// </summary>
    public class CscCheckBox : DetailedCheckbox
    {
    }
}
