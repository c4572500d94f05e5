namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// Holds a maximum object rectangle on the UI side; null means no rectangle is stored.
    /// </summary>
    internal class UiCache
    {
        public Rectangle? MaxObjectRectangle { get; set; }
    }
}
