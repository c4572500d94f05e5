// Stand-in for the cloud connector client's failure to reach the cloud service (the stand-in never reaches it).
using System;

namespace CloudConnectorAdministration
{
    public class CloudServiceUnreachableException : Exception
    {
        public CloudServiceUnreachableException(Uri cloudUri)
            : base(cloudUri == null ? "The cloud service cannot be reached." : $"The cloud service at {cloudUri} cannot be reached.")
        {
            CloudUri = cloudUri;
        }

        public Uri CloudUri { get; }
    }
}
