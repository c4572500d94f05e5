/*
 * Builds recording rows. For a recording config, ControllerId takes ScheduleId when it is
 * non-zero, otherwise RecordingProfileId when that is non-zero, and otherwise stays null. For
 * example, schedule 5 with profile 3 yields 5.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.Recording
{
    public class RecordingTableItem : ResourceTableItem
    {
        public RecordingTableItem(CentralServer.IResource resource)
        : base(resource)
        {
        }

        public RecordingTableItem(CentralServer.RecordingConfig recordingConfig)
        : base(recordingConfig)
        {
            if (recordingConfig.ScheduleId != 0)
            {
                ControllerId = recordingConfig.ScheduleId;
            }
            else if (recordingConfig.RecordingProfileId != 0)
            {
                ControllerId = recordingConfig.RecordingProfileId;
            }
        }
    
        public int? ControllerId { get; private set; }
    }
}
