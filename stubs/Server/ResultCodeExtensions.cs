// Stand-in for the video management server's tests of a result code carried as an int: like an HRESULT, a code
// with the high bit set is an error, any other a success.

namespace CentralServer
{
    public static class ResultCodeExtensions
    {
        public static bool IsError(this int code)
        {
            return code < 0;
        }

        public static bool IsSuccess(this int code)
        {
            return code >= 0;
        }
    }
}
