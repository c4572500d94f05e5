// Stand-in for DevExpress XtraBars.Ribbon GalleryItemClickEventHandler: handler of ItemClick and ItemDoubleClick.

namespace DevExpress.XtraBars.Ribbon
{
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);
}
