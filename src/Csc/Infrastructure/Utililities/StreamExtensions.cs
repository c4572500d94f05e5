using System.IO;

namespace Csc.Infrastructure.Utililities
{
    public static class StreamExtensions
    {
        /// <summary>
        /// The rest of the stream (from its position to its end) as bytes.
        /// </summary>
        public static byte[] CopyToArray(this Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }
    }
}
