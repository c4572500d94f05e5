// Stand-in for the view port renderer's hook through which managed code draws over a view port. The stand-in has no
// native render target, so it never calls the handler's render methods; it keeps the handler and counts the
// rendering requests made.
using System;
using System.Threading;

namespace ViewPortRendering
{
    public class ManagedViewPortRender : IDisposable
    {
        private int _renderingRequests;

        public IManagedViewPortRenderHandler Handler { get; private set; }

        public int RenderingRequests => _renderingRequests;

        public bool IsDisposed { get; private set; }

        public void SetManagedViewPortRenderHandler(IManagedViewPortRenderHandler handler)
        {
            Handler = handler;
        }

        public void RequestRendering()
        {
            Interlocked.Increment(ref _renderingRequests);
        }

        public void Dispose()
        {
            IsDisposed = true;
            Handler = null;
        }
    }
}
