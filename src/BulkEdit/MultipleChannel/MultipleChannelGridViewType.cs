/*
 * Grid kinds for bulk channel editing; None is the zero default.
 */
namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel
{
    public enum MultipleChannelGridViewType
    {
        None,
        Channel,
    }
}
