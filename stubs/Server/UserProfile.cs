// Stand-in for the video management server's UserProfile configuration object, with the members the console uses.

namespace CentralServer
{
    public class UserProfile : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.UserProfile;

        public int ResourceId { get; set; }

        public int ScheduleId { get; set; }
    }
}
