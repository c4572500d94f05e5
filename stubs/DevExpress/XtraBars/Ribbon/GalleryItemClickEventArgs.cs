// Stand-in for DevExpress XtraBars.Ribbon GalleryItemClickEventArgs: the gallery item clicked.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryControlGallery gallery, GalleryItem item)
        {
            Gallery = gallery;
            Item = item;
        }

        public GalleryControlGallery Gallery { get; }

        public GalleryItem Item { get; }
    }
}
