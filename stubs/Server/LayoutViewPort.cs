// Stand-in for the video management server's screen of a layout template: its rectangle relative to the template.

namespace CentralServer
{
    public class LayoutViewPort
    {
        public System.Windows.Rect Rect { get; set; }
    }
}
