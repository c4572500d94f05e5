// Stand-in for a finished sign-in with a cloud connector provider.
using System;
using System.Collections.Generic;

namespace CloudConnectorAdministration
{
    public interface IAuthenticationSession
    {
        AuthenticationProviderType Provider { get; }
        string AccessToken { get; }
    }
}
