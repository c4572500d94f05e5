// Stand-in for the video management server's AccessControlGallagherConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlGallagherConfig
    {
        public string ApiKey { get; set; }

        public bool IntegrationLicense { get; set; }

        public string ActionConfigJson { get; set; }

        /// <summary>
        /// The thumbprint of the client certificate the server shows the access control system (the same for every
        /// system). The stand-in has no client certificate, so none.
        /// </summary>
        public static string ClientCertificateThumbprint => null;
    }
}
