// Stand-in for the video management server's Policies object, with the members the console uses.

namespace CentralServer
{
    public partial class Policies : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Policies;

        /// <summary>
        /// The server or user the policies belong to.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// A deep copy of the policies.
        /// </summary>
        public Policies CloneEx()
        {
            return (Policies)Clone();
        }
    }
}
