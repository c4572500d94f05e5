// Stand-in for DevExpress XtraBars.Ribbon GalleryControl: shows the visible items of its gallery as checkable image tiles; clicks check items and raise ItemClick/ItemDoubleClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryControl : Control, ISupportInitialize
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private GalleryControlClient _client;
        private GalleryItem _lastClickedItem;
        private DateTime _lastClickTime;
        private int _initCount;

        public GalleryControl()
        {
            Gallery = new GalleryControlGallery(this);
            Size = new Size(300, 200);
        }

        public GalleryControlGallery Gallery { get; }

        public BorderStyles BorderStyle { get; set; }

        public bool ShowToolTips { get; set; }

        public int DesignGalleryGroupIndex { get; set; }

        public int DesignGalleryItemIndex { get; set; }

        public void BeginInit() => _initCount++;

        public void EndInit()
        {
            if (--_initCount <= 0)
            {
                _initCount = 0;
                UpdateItems();
            }
        }

        internal void SetClient(GalleryControlClient client)
        {
            _client = client;
            if (!Controls.Contains(client))
            {
                Controls.Add(client);
            }
            UpdateItems();
        }

        /// <summary>
        /// RowCount, ColumnCount, BorderStyle and the design indexes are never read here: every
        /// visible item becomes a check button sized from ImageSize, unlike DevExpress, which lays
        /// out and paints items itself.
        /// </summary>
        internal void UpdateItems()
        {
            if (_initCount > 0)
            {
                return;
            }
            if (_client == null)
            {
                SetClient(new GalleryControlClient());
                return;
            }
            _client.SuspendLayout();
            _client.Controls.Clear();
            foreach (var group in Gallery.Groups.Where(x => x.Visible))
            {
                if (Gallery.ShowGroupCaption && !string.IsNullOrEmpty(group.Caption))
                {
                    var caption = new Label { Text = group.Caption, AutoSize = false, Width = Math.Max(50, _client.ClientSize.Width - 8), Height = Font.Height + 6 };
                    _client.SetFlowBreak(caption, true);
                    _client.Controls.Add(caption);
                }
                foreach (var item in group.Items.Where(x => x.Visible))
                {
                    var tile = new CheckBox
                    {
                        Appearance = System.Windows.Forms.Appearance.Button,
                        Image = item.Image,
                        Text = Gallery.ShowItemText ? item.Caption : string.Empty,
                        TextImageRelation = TextImageRelation.ImageAboveText,
                        Size = new Size(Gallery.ImageSize.Width + 12, Gallery.ImageSize.Height + 12 + (Gallery.ShowItemText ? Font.Height : 0)),
                        AutoCheck = false,
                        Checked = item.Checked,
                        Enabled = item.Enabled,
                        FlatStyle = FlatStyle.Flat,
                        Margin = new Padding(2),
                        Tag = item
                    };
                    tile.Click += OnTileClick;
                    if (ShowToolTips)
                    {
                        _toolTip.SetToolTip(tile, string.Join(Environment.NewLine, new[] { item.Caption, item.Hint ?? item.Description }.Where(x => !string.IsNullOrEmpty(x))));
                    }
                    _client.Controls.Add(tile);
                }
            }
            _client.ResumeLayout();
        }

        /// <summary>A click checks the item and raises ItemClick; a second click on it within the double-click time raises ItemDoubleClick.</summary>
        private void OnTileClick(object sender, EventArgs e)
        {
            var item = (GalleryItem)((Control)sender).Tag;
            var now = DateTime.Now;
            var isDouble = ReferenceEquals(item, _lastClickedItem) && (now - _lastClickTime).TotalMilliseconds <= SystemInformation.DoubleClickTime;
            _lastClickedItem = isDouble ? null : item;
            _lastClickTime = now;
            Gallery.OnItemClick(item);
            if (isDouble)
            {
                Gallery.OnItemDoubleClick(item);
            }
        }

        internal void UpdateChecks()
        {
            if (_client == null)
            {
                return;
            }
            foreach (var tile in _client.Controls.OfType<CheckBox>())
            {
                tile.Checked = ((GalleryItem)tile.Tag).Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
