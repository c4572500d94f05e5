// Stand-in for the video management server's session information: who is logged in, on which server, with which
// licence and rights.

using System.Collections.Generic;

namespace CentralServer
{
    public class SessionInfo
    {
        public int ServerId { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }

        public License License { get; set; }

        public List<AdminPermissions> AdminPermissions { get; set; } = new List<AdminPermissions>();

        public List<CSObjectTypes> AllowedObjectTypes { get; set; } = new List<CSObjectTypes>();

        /// <summary>
        /// The server's permission definitions; null when it sends none.
        /// </summary>
        public List<ResourcesPermission> ResourcesPermissions { get; set; }

        /// <summary>
        /// The kinds of resource that a relation may join: for each parent kind, the kinds it may hold; null when the
        /// server sends none.
        /// </summary>
        public Dictionary<ResourceType, List<ResourceType>> RelationTypes { get; set; }

        /// <summary>
        /// The kinds of resource an event of each kind may come from; null when the server sends none.
        /// </summary>
        public Dictionary<EventTypes, List<ResourceType>> EventSourceTypes { get; set; }

        /// <summary>
        /// The kinds of resource an action of each kind may act on; null when the server sends none.
        /// </summary>
        public Dictionary<ActionTypes, List<ResourceType>> ActionTargetTypes { get; set; }

        /// <summary>
        /// The version of the server's software.
        /// </summary>
        public System.Version ServerVersion { get; set; }
    }
}
