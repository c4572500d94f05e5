using Garvanex.Controls.UserControls;

namespace Garvanex.Controls.BaseUserControls
{
    /// <summary>
    /// A check box with a description below it.
    /// </summary>
    public class DetailedCheckbox : CscCheckBox
    {
        public DetailedCheckbox()
        {
            IsDescriptionVisible = true;
        }
    }
}
