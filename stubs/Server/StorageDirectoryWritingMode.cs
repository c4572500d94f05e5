// Stand-in for the video management server's StorageDirectoryWritingMode values, with the members the console uses.

namespace CentralServer
{
    public enum StorageDirectoryWritingMode
    {
        WriteToNewFile,
    }
}
