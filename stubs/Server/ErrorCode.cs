// Stand-in for the video management server's result codes of a request, as the int that request results carry:
// 0 when the request was applied.

namespace CentralServer
{
    public static class ErrorCode
    {
        public const int Success = 0;

        public const int NoError = 0;
    }
}
