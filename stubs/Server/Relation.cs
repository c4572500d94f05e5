// Stand-in for the video management server's Relation object, with the members the console uses.

namespace CentralServer
{
    public class Relation : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Relation;

        public int ChildId { get; set; }

        public int ParentId { get; set; }
    }
}
