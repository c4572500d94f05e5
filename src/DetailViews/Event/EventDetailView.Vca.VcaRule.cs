/*
 * Plain row for one VCA rule: id, title and enabled state.
 */
namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class VcaRule
    {
        public bool Enabled { get; set; }

        public string Id { get; set; }

        public string Title { get; set; }
    }
}
