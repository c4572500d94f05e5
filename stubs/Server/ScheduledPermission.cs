// Stand-in for the video management server's ScheduledPermission configuration object, with the members the console uses.

using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public class ScheduledPermission : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ScheduledPermission;

        public int RecipientId { get; set; }

        public int ResourceId { get; set; }

        public DateTime TimeFrom { get; set; }

        public DateTime TimeTo { get; set; }

        public bool AutoDelete { get; set; }

        public long PermissionFlags { get; set; }

        public Flags<UserPermissions> GetFlags()
        {
            return new Flags<UserPermissions>(PermissionFlags);
        }

        public void SetFlags(Flags<UserPermissions> flags)
        {
            PermissionFlags = flags?.Value ?? 0;
        }

        /// <summary>
        /// The single permissions granted for the time span.
        /// </summary>
        public List<UserPermissions> GetUserPermissions()
        {
            return GetFlags().GetFlags().ToList();
        }
    }
}
