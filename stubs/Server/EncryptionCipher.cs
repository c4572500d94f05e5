// Stand-in for the video management server's EncryptionCipher values, with the members the console uses.

namespace CentralServer
{
    public enum EncryptionCipher
    {
        None,
    }
}
