namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned drop-down grid field (the layout used by the newer screens).
    /// </summary>
    public class CscGridLookupEditBox2 : CscGridLookupEditBox
    {
    }
}
