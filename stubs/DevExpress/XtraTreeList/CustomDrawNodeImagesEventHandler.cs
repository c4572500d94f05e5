// Stand-in for DevExpress XtraTreeList CustomDrawNodeImagesEventHandler: handler of CustomDrawNodeImages.

namespace DevExpress.XtraTreeList
{
    public delegate void CustomDrawNodeImagesEventHandler(object sender, CustomDrawNodeImagesEventArgs e);
}
