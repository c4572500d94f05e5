// Stand-in for the cloud connector service's client library. This stand-in reaches no network: the cloud service is
// never reachable from it, so every call that would talk to the service fails with CloudServiceUnreachableException.
using System;

namespace CloudConnectorAdministration
{
    public class CloudConnectorFactory
    {
        public static CloudConnectorFactory Default { get; } = new CloudConnectorFactory();

        public CloudAuthenticator GetAuthenticator(AuthenticationProviderType providerType, Uri cloudUri)
        {
            return new CloudAuthenticator(providerType, cloudUri);
        }

        public CloudConnectorAdministrationClient GetClient(Uri cloudUri)
        {
            return new CloudConnectorAdministrationClient(cloudUri);
        }
    }
}
