// Stand-in for the video management server's ResourceIcon object: the icon a resource is shown with (the id of a
// built-in icon), stored beside the resource it names.

namespace CentralServer
{
    public class ResourceIcon : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ResourceIcon;

        public int ResourceId { get; set; }

        public string IconData { get; set; }
    }
}
