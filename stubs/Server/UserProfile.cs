// Stand-in for the video management server's UserProfile configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public class UserProfile : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.UserProfile;

        public int ResourceId { get; set; }

        public int ScheduleId { get; set; }

        public long AdminPermissionFlags { get; set; }

        public long GlobalUserPermissionFlags { get; set; }

        public Flags<AdminPermissions> GetAdminPermissionFlags()
        {
            return new Flags<AdminPermissions>(AdminPermissionFlags);
        }

        public void SetAdminPermissionFlags(Flags<AdminPermissions> flags)
        {
            AdminPermissionFlags = flags?.Value ?? 0;
        }

        public Flags<GlobalUserPermissions> GetGlobalUserPermissionFlags()
        {
            return new Flags<GlobalUserPermissions>(GlobalUserPermissionFlags);
        }

        public void SetGlobalUserPermissionFlags(Flags<GlobalUserPermissions> flags)
        {
            GlobalUserPermissionFlags = flags?.Value ?? 0;
        }

        /// <summary>
        /// Reads one flag field, changes it and writes it back.
        /// </summary>
        public void UpdateFlag<T>(Func<UserProfile, Flags<T>> get, Action<UserProfile, Flags<T>> set, Action<Flags<T>> change) where T : struct, Enum
        {
            var flags = get(this);
            change(flags);
            set(this, flags);
        }
    }
}
