// Stand-in for the video management server's request error codes as they come in UpdateResult.ErrorCode.

namespace CentralServer
{
    public enum ServerError
    {
        OK = 0,
        E_ACCESSDENIED = unchecked((int)0x80070005),
        E_INVALIDARG = unchecked((int)0x80070057),
        E_NOTFOUND = unchecked((int)0x80070490),
        E_EXCLICENSE = unchecked((int)0x81360044),
        E_NOSUCHLICENCE = unchecked((int)0x81360045),
    }
}
