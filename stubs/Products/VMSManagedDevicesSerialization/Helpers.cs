// Stand-in for the device library's helpers: compressed replies are base64 text of gzip-compressed UTF-8.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace VMSManagedDevices.Serialization
{
    public static class Helpers
    {
        public static string Decompress(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (var input = new MemoryStream(Convert.FromBase64String(text)))
            using (var gzip = new GZipStream(input, CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        public static string Compress(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (var output = new MemoryStream())
            {
                using (var gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    var bytes = Encoding.UTF8.GetBytes(text);
                    gzip.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }
    }
}
