namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The footer of a dialog view, in the footer colour.
    /// </summary>
    public class DialogViewFooterControl : CscViewFooterControl
    {
        public DialogViewFooterControl()
        {
            BackColor = UiGlobals.FooterBackColor;
        }
    }
}
