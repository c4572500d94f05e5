// Stand-in for the video management server's DirectoryKey object: the key of an encrypted storage directory, kept as a
// salted hash of its password (never the password itself) with the hint.

using System;
using System.Security.Cryptography;

namespace CentralServer
{
    public class DirectoryKey : CSObject
    {
        private const int Iterations = 10000;

        public override CSObjectTypes ObjectType => CSObjectTypes.DirectoryKey;

        public int DirectoryId { get; set; }

        public EncryptionCipher EncryptionCipher { get; set; }

        public byte[] Salt { get; set; }

        public byte[] PasswordHash { get; set; }

        public string Hint { get; set; }

        public static DirectoryKey Create(int directoryId, EncryptionCipher cipher, string password, string hint)
        {
            var salt = new byte[16];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }

            return new DirectoryKey
            {
                DirectoryId = directoryId,
                EncryptionCipher = cipher,
                Salt = salt,
                PasswordHash = Hash(password, salt),
                Hint = hint
            };
        }

        /// <summary>
        /// True when the password is the key's.
        /// </summary>
        public bool Matches(string password)
        {
            if (Salt == null || PasswordHash == null)
            {
                return false;
            }

            var hash = Hash(password, Salt);
            var difference = hash.Length ^ PasswordHash.Length;
            for (var i = 0; i < Math.Min(hash.Length, PasswordHash.Length); i++)
            {
                difference |= hash[i] ^ PasswordHash[i];
            }

            return difference == 0;
        }

        private static byte[] Hash(string password, byte[] salt)
        {
            using (var derive = new Rfc2898DeriveBytes(password ?? string.Empty, salt, Iterations))
            {
                return derive.GetBytes(32);
            }
        }
    }
}
