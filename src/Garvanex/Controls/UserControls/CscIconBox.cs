namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned icon text field with an optional button (the older layout of
    /// <see cref="CscIconEditBox"/>).
    /// </summary>
    public class CscIconBox : CscIconEditBox
    {
    }
}
