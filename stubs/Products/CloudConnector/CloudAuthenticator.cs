// Stand-in for the cloud connector's sign-in with a provider (OAuth in the browser). Without a reachable cloud
// service the sign-in fails.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CloudConnectorAdministration
{
    public class CloudAuthenticator
    {
        public CloudAuthenticator(AuthenticationProviderType providerType, Uri cloudUri)
        {
            ProviderType = providerType;
            CloudUri = cloudUri;
        }

        public AuthenticationProviderType ProviderType { get; }

        public Uri CloudUri { get; }

        public Task<IAuthenticationSession> DoOAuthAsync(string loginHint, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.FromException<IAuthenticationSession>(new CloudServiceUnreachableException(CloudUri));
        }
    }
}
