// Stand-in for the sign-in providers of the cloud connector service.
using System;
using System.Collections.Generic;

namespace CloudConnectorAdministration
{
    public enum AuthenticationProviderType
    {
        None, Microsoft, Google, Apple
    }
}
