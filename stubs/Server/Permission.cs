// Stand-in for the video management server's Permission object, with the members the console uses: what a recipient
// (user or group) may do with a resource, as flags added to and removed from what it inherits.

using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public class Permission : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Permission;

        public int RecipientId { get; set; }

        public int ResourceId { get; set; }

        public long AddedFlags { get; set; }

        public long RemovedFlags { get; set; }

        public Flags<UserPermissions> GetAddedFlags()
        {
            return new Flags<UserPermissions>(AddedFlags);
        }

        public Flags<UserPermissions> GetRemovedFlags()
        {
            return new Flags<UserPermissions>(RemovedFlags);
        }

        /// <summary>
        /// Grants the permission here (and no longer removes it).
        /// </summary>
        public void SetAddedFlag(UserPermissions permission)
        {
            AddedFlags = Change(AddedFlags, x => x.SetFlag(permission));
            RemovedFlags = Change(RemovedFlags, x => x.RemoveFlag(permission));
        }

        public void RemoveAddedFlag(UserPermissions permission)
        {
            AddedFlags = Change(AddedFlags, x => x.RemoveFlag(permission));
        }

        /// <summary>
        /// Takes the permission away here (and no longer grants it).
        /// </summary>
        public void SetRemovedFlag(UserPermissions permission)
        {
            RemovedFlags = Change(RemovedFlags, x => x.SetFlag(permission));
            AddedFlags = Change(AddedFlags, x => x.RemoveFlag(permission));
        }

        /// <summary>
        /// The single permissions added here.
        /// </summary>
        public List<UserPermissions> GetUserPermissions()
        {
            return GetAddedFlags().GetFlags().ToList();
        }

        private static long Change(long value, System.Action<Flags<UserPermissions>> change)
        {
            var flags = new Flags<UserPermissions>(value);
            change(flags);
            return flags.Value;
        }
    }
}
