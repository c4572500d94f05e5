// Stand-in for the video management server's RecordingProfile configuration object, with the members the console uses.

namespace CentralServer
{
    public class RecordingProfile : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.RecordingProfile;

        protected override ResourceType DefaultType => ResourceType.RecordingProfile;

        public bool AlertOnMotion { get; set; }

        public double AlertVideoFrameRateLimit { get; set; }

        public bool AudioEnabled { get; set; }

        public RecordingModeFlags AudioRecordingFlags { get; set; }

        public bool EventEnabled { get; set; }

        public int PostAlertInterval { get; set; }

        public bool VideoEnabled { get; set; }

        public double VideoFrameRateLimit { get; set; }

        public bool VideoMetaEnabled { get; set; }

        public bool VideoMotionEnabled { get; set; }
    }
}
