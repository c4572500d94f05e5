// Stand-in for DevExpress Utils.Menu DXSubMenuItem: a menu item holding sub-items.
using System;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem()
        {
        }

        public DXSubMenuItem(string caption) : base(caption)
        {
        }

        public event EventHandler BeforePopup;

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        protected void OnBeforePopup() => BeforePopup?.Invoke(this, EventArgs.Empty);

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateToolStripItem();
            item.DropDownOpening += (s, e) => OnBeforePopup();
            // Sub-items are added before BeforePopup is raised, so items its handler adds miss
            // that opening; in DevExpress, BeforePopup can fill the submenu.
            AddItems(item.DropDownItems);
            return item;
        }

        internal void AddItems(ToolStripItemCollection target)
        {
            foreach (var child in Items)
            {
                if (child.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                target.Add(child.CreateToolStripItem());
            }
        }
    }
}
