// Stand-in for the video management server's description of an HTTPS certificate: its fields as text.

namespace CentralServer
{
    public class CertificateInfo
    {
        /// <summary>
        /// The certificate's fields, one per line ("\n" breaks).
        /// </summary>
        public string Dump { get; set; }
    }
}
