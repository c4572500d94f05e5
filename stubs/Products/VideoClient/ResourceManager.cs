// Stand-in for the video client library's rendering resources shared by a window's view ports.
using System;

namespace VideoClient
{
    public class ResourceManager : IDisposable
    {
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
