// Stand-in for the video management server's message error codes, under the name the console gives the "no error"
// code in one place (the same 0 as ErrorCode.NoError).

namespace CentralServer
{
    public static class MsgErrors
    {
        public const int errNOERROR = ErrorCode.NoError;
    }
}
