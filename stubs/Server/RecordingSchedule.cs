// Stand-in for the video management server's RecordingSchedule configuration object, with the members the console uses.

namespace CentralServer
{
    public class RecordingSchedule : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.RecordingSchedule;

        protected override ResourceType DefaultType => ResourceType.RecordingSchedule;

        public int UserCalendarId { get; set; }
    }
}
