// Stand-in for the video client library's render window: draws its view ports' sources into a window. The stand-in
// draws nothing; it keeps the window, size, view ports and sources given to it.
using System;

namespace VideoClient
{
    public class ViewPortWindowRender : IDisposable
    {
        public IntPtr WindowHandle { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public ViewPorts ViewPorts { get; private set; } = new ViewPorts();

        public ViewPortSources ViewPortSources { get; private set; } = new ViewPortSources();

        public bool IsDisposed { get; private set; }

        public void Initialize(IntPtr windowHandle)
        {
            WindowHandle = windowHandle;
        }

        public void UpdateViewPorts(ViewPorts viewPorts)
        {
            ViewPorts = viewPorts ?? new ViewPorts();
        }

        public void UpdateViewPortSources(ViewPortSources viewPortSources)
        {
            ViewPortSources = viewPortSources ?? new ViewPortSources();
        }

        public void Resize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
