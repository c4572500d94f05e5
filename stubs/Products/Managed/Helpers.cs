// Stand-in for the managed common library's helpers: compressed service replies are base64 text of gzip-compressed
// UTF-8.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Managed.Common.Serialization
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
    }
}
