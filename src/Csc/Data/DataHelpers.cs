using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// Where resources stand in the server's tree of parents.
    /// </summary>
    public static class DataHelpers
    {
        /// <summary>
        /// The server a resource is on: the resource itself when it is a server, else the first server among its
        /// parents; false when none is found in the set.
        /// </summary>
        public static bool TryGetServerId(IResource resource, IReadOnlyEntitySet set, out int serverId)
        {
            var current = resource as Resource;
            for (var depth = 0; current != null && depth < 64; depth++)
            {
                if (current is Server)
                {
                    serverId = current.Id;
                    return true;
                }

                current = current.ParentId != 0 ? set.GetItemOrDefault<Resource>(current.ParentId) : null;
            }

            serverId = 0;
            return false;
        }
    }
}
