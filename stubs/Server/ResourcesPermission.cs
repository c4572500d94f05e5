// Stand-in for the video management server's permission definitions: for the resource types on the source side,
// the permissions each holds on the resource types of each item, with the permissions each depends on.

using System.Collections.Generic;

namespace CentralServer
{
    public class ResourcesPermission
    {
        public List<ResourceType> ResourceTypes { get; set; } = new List<ResourceType>();

        public List<Item> Items { get; set; } = new List<Item>();

        public class Item
        {
            public List<ResourceType> ResourceTypes { get; set; } = new List<ResourceType>();

            public Dictionary<UserPermissions, IList<UserPermissions>> PermissionDict { get; set; } = new Dictionary<UserPermissions, IList<UserPermissions>>();
        }
    }
}
