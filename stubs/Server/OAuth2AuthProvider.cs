// Stand-in for the video management server's OAuth2AuthProvider configuration object, with the members the console uses.

namespace CentralServer
{
    public class OAuth2AuthProvider : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.OAuth2AuthProvider;

        public string AccessTokenUrl { get; set; }

        public string AuthUrl { get; set; }

        public string CallbackUrl { get; set; }

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        public string GrantType { get; set; }

        public bool IsEnabled { get; set; }

        public int ProviderFlags { get; set; }

        public int ProviderType { get; set; }

        public string Scope { get; set; }

        public int TokenExpirationTimeSeconds { get; set; }
    }
}
