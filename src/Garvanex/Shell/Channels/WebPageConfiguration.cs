/*
 * Holds a web page channel's refresh interval and certificate-error flag, either of which may be
 * absent.
 */
namespace Garvanex.Shell.Channels
{
    public class WebPageConfiguration
    {
        public int? AutoRefreshInterval { get; set; }

        public bool? IgnoreCertificateErrors { get; set; }
    }
}
