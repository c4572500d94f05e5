/*
 * Kinds of channel editor elements, such as counters, zones and rules.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements
{
    public enum ItemType
    {
        PosOutput,
        Counter,
        Portal,
        Line,
        Zone,
        Rule,
        Resource,
    }
}
