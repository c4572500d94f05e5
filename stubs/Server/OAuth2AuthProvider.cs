// Stand-in for the video management server's OAuth2AuthProvider configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public class OAuth2AuthProvider : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.OAuth2AuthProvider;

        public enum ProviderTypes
        {
            Generic,
            Custom,
            Google,
            Apple,
            GitHub,
            Microsoft,
            Okta,
        }

        public enum GrantTypes
        {
            AuthorizationCode,
            Implicit,
        }

        [Flags]
        public enum Flags
        {
            None = 0,
            ListenerUsesDynamicPort = 1 << 0,
        }

        public string AccessTokenUrl { get; set; }

        public string AuthUrl { get; set; }

        public string CallbackUrl { get; set; }

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        public GrantTypes GrantType { get; set; }

        public bool IsEnabled { get; set; }

        public Flags ProviderFlags { get; set; }

        public ProviderTypes ProviderType { get; set; }

        public string Scope { get; set; }

        public int TokenExpirationTimeSeconds { get; set; }
    }
}
