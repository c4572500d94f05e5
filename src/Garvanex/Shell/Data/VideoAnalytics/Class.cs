/*
 * Holds an object class's identifier and display title.
 */
namespace Garvanex.Shell.Data.VideoAnalytics
{
    internal class Class
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
