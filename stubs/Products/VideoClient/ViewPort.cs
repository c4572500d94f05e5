// Stand-in for the video client library's view port: a part of a render window given in relative coordinates.
using System.Windows;

namespace VideoClient
{
    public class ViewPort
    {
        public ViewPort(Rect rect)
        {
            Rect = rect;
        }

        public Rect Rect { get; }
    }
}
