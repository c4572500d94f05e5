// A plain stand-in for the cloud connector's sign-in with a provider (OAuth in the browser): no provider is reached.
// The sign-in completes at once for the provider chosen, as the login hint's account, or else as the stand-in's own
// account StandInEmail; the in-process cloud service (CloudService) gives the session's access token.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CloudConnectorAdministration
{
    public class CloudAuthenticator
    {
        /// <summary>
        /// The stand-in's account, signed in when no login hint is given.
        /// </summary>
        private const string StandInEmail = "admin@cloud.stand-in.test";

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
            var email = string.IsNullOrWhiteSpace(loginHint) ? StandInEmail : loginHint.Trim();
            return Task.FromResult<IAuthenticationSession>(new AuthenticationSession(ProviderType, email, CloudService.SignIn(email)));
        }

        private class AuthenticationSession : IAuthenticationSession
        {
            public AuthenticationSession(AuthenticationProviderType provider, string email, string accessToken)
            {
                AuthenticationProvider = provider;
                Email = email;
                AccessToken = accessToken;
            }

            public AuthenticationProviderType AuthenticationProvider { get; }

            public string Email { get; }

            public string AccessToken { get; }
        }
    }
}
