// Stand-in for the video management server's HttpsCertificate configuration object, with the members the console uses.

namespace CentralServer
{
    public class HttpsCertificate : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.HttpsCertificate;

        public byte[] Certificate { get; set; }

        public string Password { get; set; }

        public byte[] PrivateKey { get; set; }

        /// <summary>
        /// Drops the certificate and its private key.
        /// </summary>
        public void ResetCertificate()
        {
            Certificate = null;
            PrivateKey = null;
        }

        public void ResetPassword()
        {
            Password = null;
        }
    }
}
