// Stand-in for the cloud connector service's client library. It reaches no network: its sign-in and administration
// client work with the cloud service that runs in the console's process (CloudService).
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
