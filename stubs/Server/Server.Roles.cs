// Stand-in for the video management server's Server object: its roles and the settings it keeps as parameter blocks.

namespace CentralServer
{
    public partial class Server
    {
        public bool HasRole(ServerRoles role)
        {
            return (Roles & role) == role && role != 0;
        }

        /// <summary>
        /// Gives or takes the role; true when that changed the server's roles.
        /// </summary>
        public bool SetRole(ServerRoles role, bool value)
        {
            var roles = value ? Roles | role : Roles & ~role;
            if (roles == Roles)
            {
                return false;
            }

            Roles = roles;
            return true;
        }

        /// <summary>
        /// The central server of a system of servers.
        /// </summary>
        public bool IsCentral()
        {
            return HasRole(ServerRoles.CentralServer);
        }

        public bool IsFailoverNode()
        {
            return HasRole(ServerRoles.FailoverNode);
        }

        public SyslogServer GetSyslogServer()
        {
            return ParameterHelper.Decode<SyslogServer>(this);
        }

        public void SetSyslogServer(SyslogServer configuration)
        {
            configuration.Encode(this);
        }
    }
}
