// Stand-in for DevExpress XtraBars.Ribbon GalleryItemCollection: the items of a gallery group.
using System;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItemCollection : System.Collections.ObjectModel.Collection<GalleryItem>
    {
        private readonly GalleryItemGroup _group;

        public GalleryItemCollection(GalleryItemGroup group)
        {
            _group = group;
        }

        public void AddRange(GalleryItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, GalleryItem item)
        {
            base.InsertItem(index, item);
            item.GalleryGroup = _group;
            item.Changed += OnItemChanged;
            _group.Gallery?.OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnItemChanged;
            base.RemoveItem(index);
            _group.Gallery?.OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.Changed -= OnItemChanged;
            }
            base.ClearItems();
            _group.Gallery?.OnChanged();
        }

        private void OnItemChanged(object sender, EventArgs e) => _group.Gallery?.OnChanged();
    }
}
