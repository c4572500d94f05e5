// Stand-in for DevExpress Utils.Menu DXMenuCheckItem: a menu item that toggles its Checked state when clicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuCheckItem : DXMenuItem
    {
        private bool _checked;

        public DXMenuCheckItem()
        {
        }

        public DXMenuCheckItem(string caption) : base(caption)
        {
        }

        public DXMenuCheckItem(string caption, bool check) : base(caption)
        {
            _checked = check;
        }

        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption, null, image)
        {
            _checked = check;
            if (checkedChanged != null)
            {
                CheckedChanged += checkedChanged;
            }
        }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                {
                    return;
                }
                _checked = value;
                OnChanged();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateToolStripItem();
            item.Checked = Checked;
            return item;
        }
    }
}
