// Stand-in for the video management server's UserCalendar configuration object, with the members the console uses.

namespace CentralServer
{
    public class UserCalendar : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.UserCalendar;

        protected override ResourceType DefaultType => ResourceType.UserCalendar;
    }
}
