using System;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;

namespace Garvanex.Shell.Helpers
{
    public static class ServerIdExtensions
    {
        /// <summary>
        /// Runs the action on the session of the server with this id, as ServerHelpers.ExecuteAsync
        /// does (the current session's connection for its own server, a new one otherwise).
        /// </summary>
        public static Task ExecuteAsync(this int serverId, Action<AdminSession> action, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            return ServerHelpers.ExecuteAsync<object>(serverId, session =>
            {
                action(session);
                return null;
            }, cancellationToken);
        }
    }
}
