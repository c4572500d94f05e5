// Stand-in for the cloud connector service's administration client: it calls the in-process cloud service
// (CloudService).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CloudConnectorAdministration
{
    public class CloudConnectorAdministrationClient
    {
        public CloudConnectorAdministrationClient(Uri cloudUri)
        {
            CloudUri = cloudUri;
        }

        public Uri CloudUri { get; }

        /// <summary>
        /// Opens a session for the sign-in; UnauthorizedAccessException for a sign-in the service did not give.
        /// </summary>
        public Task<CloudSession> GetSessionAsync(AuthenticationArgs args, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.Run(() => new CloudSession(CloudUri, CloudService.GetAccount(args?.AuthenticationSession?.AccessToken)), cancellationToken);
        }

        /// <summary>
        /// Removes the server's registration; only the key pair it was given removes it.
        /// </summary>
        public Task RemoveServerAsync(ServerRegistrationArgs args, ServerToken serverToken, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.Run(() => CloudService.Remove(args, serverToken), cancellationToken);
        }
    }
}
