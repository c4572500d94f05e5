// Stand-in for the video management server's StorageDirectory object, with the members the console uses.

namespace CentralServer
{
    public class StorageDirectory : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.StorageDirectory;

        public EncryptionCipher EncryptionCipher { get; set; }

        public bool IsEncryptionEnabled { get; set; }

        public string Password { get; set; }

        public string Path { get; set; }

        public int PriorityIndex { get; set; }

        public long QuotaSpace { get; set; }

        public int ServerId { get; set; }

        public int StorageId { get; set; }

        public string UserName { get; set; }

        public StorageDirectoryWritingMode WritingMode { get; set; }

        /// <summary>
        /// Turns encryption on with the cipher; the returned key (saved beside the directory) holds the password's
        /// hash and the hint.
        /// </summary>
        public DirectoryKey EnableEncryption(EncryptionCipher encryptionCipher, string password, string hint)
        {
            IsEncryptionEnabled = true;
            EncryptionCipher = encryptionCipher;
            return DirectoryKey.Create(Id, encryptionCipher, password, hint);
        }

        /// <summary>
        /// Turns encryption off for what is written from now on.
        /// </summary>
        public void DisableEncription()
        {
            IsEncryptionEnabled = false;
            EncryptionCipher = EncryptionCipher.None;
        }
    }
}
