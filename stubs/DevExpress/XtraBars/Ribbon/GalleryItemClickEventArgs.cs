// Stand-in for DevExpress XtraBars.Ribbon GalleryItemClickEventArgs: the gallery item clicked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
