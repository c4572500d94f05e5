// Stand-in for the video management server's CamioServiceConfiguration data, with the members the console uses.

using System.Collections.Generic;

namespace CentralServer
{
    public class CamioServiceConfiguration
    {
        public List<CamioCamera> Cameras { get; set; } = new List<CamioCamera>();

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        public string PublicUrl { get; set; }

        public string ServerHost { get; set; }

        public string Token { get; set; }

        public List<CamioEvent> Events { get; set; } = new List<CamioEvent>();
    }
}
