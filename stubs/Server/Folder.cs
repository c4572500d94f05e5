// Stand-in for the video management server's Folder configuration object, with the members the console uses.

namespace CentralServer
{
    public class Folder : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Folder;

        protected override ResourceType DefaultType => ResourceType.Folder;
    }
}
