namespace Garvanex.Controls.Editors
{
    /// <summary>
    /// Direction in which a line control draws.
    /// </summary>
    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
