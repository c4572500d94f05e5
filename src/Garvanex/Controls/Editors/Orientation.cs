namespace Garvanex.Controls.Editors
{
    /// <summary>
    /// Direction in which a line control draws. The longer names are the same two directions as
    /// some designer files name them.
    /// </summary>
    public enum Orientation
    {
        Horizontal,
        Vertical,
        HorizontalOrientation = Horizontal,
        VerticalOrientation = Vertical,
        PortraitOrientation = Vertical,
        Left = Vertical
    }
}
