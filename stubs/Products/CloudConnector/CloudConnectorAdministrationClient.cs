// Stand-in for the cloud connector service's administration client. Without a reachable cloud service every call fails.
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

        public Task<CloudSession> GetSessionAsync(AuthenticationArgs args, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.FromException<CloudSession>(new CloudServiceUnreachableException(CloudUri));
        }

        public Task RemoveServerAsync(ServerRegistrationArgs args, ServerToken serverToken, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.FromException(new CloudServiceUnreachableException(CloudUri));
        }
    }
}
