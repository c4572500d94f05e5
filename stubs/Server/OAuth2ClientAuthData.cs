// Stand-in for the video management server's description of an external (OAuth2) login provider for a client.

namespace CentralServer
{
    public class OAuth2ClientAuthData
    {
        public int ProviderId { get; set; }

        public string ProviderName { get; set; }

        public string AuthUrl { get; set; }

        public override string ToString()
        {
            return ProviderName;
        }
    }
}
