// Stand-in for a finished sign-in with a cloud connector provider.
using System;
using System.Collections.Generic;

namespace CloudConnectorAdministration
{
    public interface IAuthenticationSession
    {
        AuthenticationProviderType AuthenticationProvider { get; }

        string Email { get; }
        string AccessToken { get; }
    }
}
