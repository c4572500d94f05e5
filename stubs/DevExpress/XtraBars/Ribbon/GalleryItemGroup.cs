// Stand-in for DevExpress XtraBars.Ribbon GalleryItemGroup: a captioned group of gallery items.

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemGroup
    {
        public GalleryItemGroup()
        {
            Items = new GalleryItemCollection(this);
        }

        public string Caption { get; set; }

        public bool Visible { get; set; } = true;

        public GalleryItemCollection Items { get; }

        public GalleryControlGallery Gallery { get; internal set; }
    }
}
