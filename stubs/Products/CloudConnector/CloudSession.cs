// Stand-in for an open session with the cloud connector service. No session is ever opened by the stand-in client,
// so its calls fail like the client's.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CloudConnectorAdministration
{
    public class CloudSession
    {
        public CloudSession(Uri cloudUri)
        {
            CloudUri = cloudUri;
        }

        public Uri CloudUri { get; }

        public Task<ServerToken> RegisterServerAsync(ServerRegistrationArgs args, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.FromException<ServerToken>(new CloudServiceUnreachableException(CloudUri));
        }

        public Task<ClientToken> GetDefaultClientTokenAsync(string name, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.FromException<ClientToken>(new CloudServiceUnreachableException(CloudUri));
        }
    }
}
