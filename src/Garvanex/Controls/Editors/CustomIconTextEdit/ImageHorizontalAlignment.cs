namespace Garvanex.Controls.Editors.CustomIconTextEdit
{
    /// <summary>
    /// Where an icon text editor draws its icon.
    /// </summary>
    public enum ImageHorizontalAlignment
    {
        Default,
        Left,
        After,
        Center,
        Far,
        Inherit,
        LeftAlign,
        Near,
        NoImage,
        None,
        Right,
    }
}
