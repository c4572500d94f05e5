/*
 * Pages for bulk channel editing: details, motion detection, main and substream video.
 */
namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel
{
    public enum MultipleChannelViewType
    {
        None,
        Details,
        MotionDetector,
        MainstreamVideoConfiguration,
        SubstreamVideoConfiguration
    }
}
