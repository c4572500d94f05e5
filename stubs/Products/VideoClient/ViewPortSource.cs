// Stand-in for the video client library's view port source: what a view port shows (a channel's stream or a custom
// drawing) with its display options. The stand-in decodes and draws nothing; it keeps the options set on it.
using System;
using Clt;

namespace VideoClient
{
    public class ViewPortSource : IDisposable
    {
        public ViewPortSource(Channel channel)
        {
            Channel = channel;
        }

        public Channel Channel { get; }

        public bool MaintainAspectRatio { get; private set; }

        public bool MotionDrawing { get; set; }

        public bool IsDisposed { get; private set; }

        public void SetMaintainAspectRatio(bool maintainAspectRatio)
        {
            MaintainAspectRatio = maintainAspectRatio;
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
