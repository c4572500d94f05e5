// Stand-in for the video management server's RecordingConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class RecordingConfig : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.RecordingConfig;

        protected override ResourceType DefaultType => ResourceType.RecordingConfig;

        public int RecordingProfileId { get; set; }

        public int ScheduleId { get; set; }

        public double MaxAmount { get; set; }

        public double MaxDuration { get; set; }

        public int PrerecordingTime { get; set; }
    }
}
