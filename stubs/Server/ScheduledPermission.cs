// Stand-in for the video management server's ScheduledPermission configuration object, with the members the console uses.

namespace CentralServer
{
    public class ScheduledPermission : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ScheduledPermission;

        public int RecipientId { get; set; }

        public int ResourceId { get; set; }

        public int TimeFrom { get; set; }

        public int TimeTo { get; set; }

        public bool AutoDelete { get; set; }
    }
}
