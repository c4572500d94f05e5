// Stand-in for DevExpress XtraBars.Ribbon GalleryControlGallery: the groups and items of a gallery control, their checking and click events.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryControlGallery
    {
        private readonly GalleryControl _owner;
        private int _updateCount;

        public GalleryControlGallery(GalleryControl owner)
        {
            _owner = owner;
            Groups = new GalleryItemGroupCollection(this);
        }

        public event GalleryItemClickEventHandler ItemClick;

        public event GalleryItemClickEventHandler ItemDoubleClick;

        public event GalleryItemClickEventHandler ItemCheckedChanged;

        public GalleryItemGroupCollection Groups { get; }

        public Size ImageSize { get; set; } = new Size(32, 32);

        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        public bool ShowItemText { get; set; }

        public bool ShowGroupCaption { get; set; } = true;

        public DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode ItemCheckMode { get; set; }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (--_updateCount <= 0)
            {
                _updateCount = 0;
                _owner.UpdateItems();
            }
        }

        public IEnumerable<GalleryItem> GetAllItems() => Groups.SelectMany(x => x.Items);

        public GalleryItem GetItemByValue(object value) => GetAllItems().FirstOrDefault(x => Equals(x.Value, value));

        public GalleryItem GetCheckedItem() => GetAllItems().FirstOrDefault(x => x.Checked);

        public List<GalleryItem> GetCheckedItems() => GetAllItems().Where(x => x.Checked).ToList();

        public void SetItemCheck(GalleryItem item, bool check) => item.Checked = check;

        internal void OnChanged()
        {
            if (_updateCount == 0)
            {
                _owner.UpdateItems();
            }
        }

        internal void RefreshChecks() => _owner.UpdateChecks();

        /// <summary>
        /// Only SingleRadio and SingleCheck uncheck the other items; in this stub the in-group
        /// modes leave other checked items in the group checked, unlike DevExpress.
        /// </summary>
        internal void OnItemChecked(GalleryItem item)
        {
            if (ItemCheckMode == DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio || ItemCheckMode == DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck)
            {
                foreach (var other in GetAllItems().Where(x => x != item && x.Checked).ToList())
                {
                    other.Checked = false;
                }
            }
            // This runs only when an item becomes checked, so unlike DevExpress,
            // ItemCheckedChanged is not raised when an item is unchecked.
            ItemCheckedChanged?.Invoke(this, new GalleryItemClickEventArgs(this, item));
        }

        /// <summary>A click on an item: checks it (by ItemCheckMode), then raises ItemClick.</summary>
        internal void OnItemClick(GalleryItem item)
        {
            switch (ItemCheckMode)
            {
                case DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio:
                case DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadioInGroup:
                    item.Checked = true;
                    break;
                case DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheck:
                case DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.Multiple:
                case DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleCheckInGroup:
                    item.Checked = !item.Checked;
                    break;
            }
            ItemClick?.Invoke(_owner, new GalleryItemClickEventArgs(this, item));
        }

        internal void OnItemDoubleClick(GalleryItem item) => ItemDoubleClick?.Invoke(_owner, new GalleryItemClickEventArgs(this, item));
    }
}
