using System;
using System.Security.Cryptography;

namespace Csc.Infrastructure.Utililities
{
    public static class Misc
    {
        /// <summary>
        /// A random string of <paramref name="length"/> characters, each picked from
        /// <paramref name="chars"/> (codes that must not be guessed, so the picks are cryptographic).
        /// </summary>
        public static string RandomString(int length, char[] chars)
        {
            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));
            if (chars == null || chars.Length == 0)
                throw new ArgumentException("No characters to pick from.", nameof(chars));

            var result = new char[length];
            var buffer = new byte[4];
            using (var random = RandomNumberGenerator.Create())
            {
                for (int i = 0; i < length; i++)
                {
                    random.GetBytes(buffer);
                    result[i] = chars[BitConverter.ToUInt32(buffer, 0) % (uint) chars.Length];
                }
            }

            return new string(result);
        }
    }
}
