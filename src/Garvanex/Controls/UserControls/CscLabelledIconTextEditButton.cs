namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// An icon text editor with a button, captioned (made in code).
    /// </summary>
    public class CscLabelledIconTextEditButton : CscIconEditBox
    {
    }
}
