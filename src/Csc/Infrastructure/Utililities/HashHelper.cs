using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Csc.Infrastructure.Utililities
{
    public static class HashHelper
    {
        /// <summary>
        /// A hash code combined from the values' hash codes (null counts as 0), for GetHashCode
        /// overrides over several fields.
        /// </summary>
        public static int GetHashCode(params object[] values)
        {
            unchecked
            {
                var hash = 17;
                foreach (var value in values ?? new object[0])
                {
                    hash = hash * 31 + (value?.GetHashCode() ?? 0);
                }

                return hash;
            }
        }

        /// <summary>
        /// The MD5 hash of the file's content as lower-case hex digits.
        /// </summary>
        public static string GetMd5HashFromFile(string fileName)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(fileName))
            {
                var builder = new StringBuilder();
                foreach (var b in md5.ComputeHash(stream))
                {
                    builder.Append(b.ToString("x2"));
                }

                return builder.ToString();
            }
        }
    }
}
