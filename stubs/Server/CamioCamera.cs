// Stand-in for the video management server's CamioCamera data, with the members the console uses: a camera of a
// cloud analytics box and the password to reach it, kept in plain text or as the server encrypted it.

namespace CentralServer
{
    public class CamioCamera
    {
        public string BoxIdentifier { get; set; }

        public string BoxName { get; set; }

        public int ChannelId { get; set; }

        public bool IsPasswordEncrypted { get; set; }

        public bool IsPasswordSet { get; set; }

        public string Name { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// The password as stored: plain text, or the encrypted form when IsPasswordEncrypted.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// The password as stored (see <see cref="IsPasswordEncrypted"/>); null when none is set.
        /// </summary>
        public string GetRawPassword()
        {
            return IsPasswordSet ? Password : null;
        }

        public void SetPlainTextPassword(string password)
        {
            Password = password;
            IsPasswordEncrypted = false;
            IsPasswordSet = password != null;
        }

        /// <summary>
        /// Keeps a password in the encrypted form the server gave it.
        /// </summary>
        public void SetEncryptedPassword(string encryptedPassword)
        {
            Password = encryptedPassword;
            IsPasswordEncrypted = encryptedPassword != null;
            IsPasswordSet = encryptedPassword != null;
        }
    }
}
