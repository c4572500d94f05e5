// Stand-in for the video management server's AdminSession upgrade calls. The in-process server (the first server)
// runs this build and installs no package: a download or install is refused with NotConfigured, a cancel finds no
// running task; any other server is not reached (ServerNotAvailable); an unknown server is ObjectNotFound.

using System.Linq;

namespace CentralServer
{
    public partial class AdminSession
    {
        public void ManageInstallationTask(InstallationTaskRequest request)
        {
            ThrowIfClosed();
            if (request == null)
            {
                throw new CSException(ServerErrorCode.InvalidArgument);
            }

            if (!IsInProcessServer(request.ObjectId))
            {
                throw new CSException(ServerErrorCode.ServerNotAvailable);
            }

            if (request.Command != InstallationTaskCommands.Cancel)
            {
                throw new CSException(ServerErrorCode.NotConfigured);
            }
        }

        /// <summary>
        /// Resets the configuration of a remote server; the in-process server is not remote.
        /// </summary>
        public void ResetRemoteServer(int serverId)
        {
            ThrowIfClosed();
            throw new CSException(IsInProcessServer(serverId) ? ServerErrorCode.InvalidArgument : ServerErrorCode.ServerNotAvailable);
        }

        /// <summary>
        /// True for the in-process server; false for another known server; ObjectNotFound for an unknown id.
        /// </summary>
        private bool IsInProcessServer(int serverId)
        {
            var servers = _server.GetObjects<Server>();
            if (servers.All(x => x.Id != serverId))
            {
                throw new CSException(ServerErrorCode.ObjectNotFound);
            }

            return servers[0].Id == serverId;
        }
    }
}
