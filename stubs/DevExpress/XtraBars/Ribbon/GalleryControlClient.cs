// Stand-in for DevExpress XtraBars.Ribbon GalleryControlClient: the client area of a gallery control, where its tiles are laid out.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryControlClient : FlowLayoutPanel
    {
        private GalleryControl _galleryControl;

        public GalleryControlClient()
        {
            AutoScroll = true;
            Dock = DockStyle.Fill;
        }

        public GalleryControl GalleryControl
        {
            get => _galleryControl;
            set
            {
                _galleryControl = value;
                value?.SetClient(this);
            }
        }
    }
}
