// Stand-in for DevExpress XtraBars.Ribbon GalleryItemGroupCollection: the groups of a gallery.

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemGroupCollection : System.Collections.ObjectModel.Collection<GalleryItemGroup>
    {
        private readonly GalleryControlGallery _gallery;

        public GalleryItemGroupCollection(GalleryControlGallery gallery)
        {
            _gallery = gallery;
        }

        protected override void InsertItem(int index, GalleryItemGroup item)
        {
            base.InsertItem(index, item);
            item.Gallery = _gallery;
            _gallery.OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Gallery = null;
            base.RemoveItem(index);
            _gallery.OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (var group in this)
            {
                group.Gallery = null;
            }
            base.ClearItems();
            _gallery.OnChanged();
        }
    }
}
