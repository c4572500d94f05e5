// Stand-in for the video management server's certificate helper: reads and checks an HTTPS certificate (DER or PEM)
// and its private key (DER or PEM). It makes no certificate and reads no encrypted key: both are refused with
// NotSupportedException (an encrypted key is still recognised as one that needs a password).

using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;

namespace CentralServer
{
    public static class CertificateHelper
    {
        private static readonly Regex PemKey = new Regex(@"-----BEGIN ([A-Z ]*)PRIVATE KEY-----(.*?)-----END", RegexOptions.Singleline);

        public static void MakeCertificate(string commonName, int days, HttpsCertificate certificate)
        {
            throw new NotSupportedException("The server makes no certificates here.");
        }

        /// <summary>
        /// True when the certificate can be read and is valid now.
        /// </summary>
        public static bool ValidateCertificate(HttpsCertificate certificate)
        {
            if (certificate?.Certificate == null || certificate.Certificate.Length == 0)
            {
                return false;
            }

            try
            {
                using (var x509 = new X509Certificate2(certificate.Certificate))
                {
                    var now = DateTime.Now;
                    return now >= x509.NotBefore && now <= x509.NotAfter;
                }
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the private key can be read. <paramref name="otherFormat"/> tells that the key is encrypted and
        /// needs the certificate's password.
        /// </summary>
        public static bool ValidatePrivateKey(HttpsCertificate certificate, out bool otherFormat)
        {
            otherFormat = false;
            var key = certificate?.PrivateKey;
            if (key == null || key.Length == 0)
            {
                return false;
            }

            if (key[0] == 0x30)
            {
                return true;
            }

            var match = PemKey.Match(Encoding.ASCII.GetString(key));
            if (!match.Success)
            {
                return false;
            }

            var body = match.Groups[2].Value;
            if (match.Groups[1].Value.Contains("ENCRYPTED") || body.Contains("ENCRYPTED"))
            {
                otherFormat = true;
                if (string.IsNullOrEmpty(certificate.Password))
                {
                    return false;
                }

                throw new NotSupportedException("Encrypted private keys cannot be read here.");
            }

            try
            {
                var der = Convert.FromBase64String(body.Trim());
                return der.Length > 0 && der[0] == 0x30;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// The certificate's fields; null when there is no certificate. Throws CryptographicException when it cannot
        /// be read.
        /// </summary>
        public static CertificateInfo GetCertificateInfo(HttpsCertificate certificate)
        {
            if (certificate?.Certificate == null || certificate.Certificate.Length == 0)
            {
                return null;
            }

            using (var x509 = new X509Certificate2(certificate.Certificate))
            {
                return new CertificateInfo { Dump = x509.ToString(true).Replace("\r\n", "\n") };
            }
        }
    }
}
