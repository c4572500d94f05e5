// Stand-in for DevExpress XtraNavBar NavBarItemCollection: the items of a nav bar.
using System;
using System.Linq;

namespace DevExpress.XtraNavBar
{
    public class NavBarItemCollection : System.Collections.ObjectModel.Collection<NavBarItem>
    {
        private readonly NavBarControl _navBar;

        public NavBarItemCollection(NavBarControl navBar)
        {
            _navBar = navBar;
        }

        public NavBarItem Add()
        {
            var item = new NavBarItem();
            Add(item);
            return item;
        }

        public void AddRange(NavBarItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, NavBarItem item)
        {
            base.InsertItem(index, item);
            item.NavBar = _navBar;
            item.Changed += OnElementChanged;
            _navBar.UpdateLayout();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.Changed -= OnElementChanged;
            item.NavBar = null;
            foreach (var group in _navBar.Groups)
            {
                foreach (var link in group.ItemLinks.Where(x => x.Item == item).ToList())
                {
                    group.ItemLinks.Remove(link);
                }
            }
            _navBar.UpdateLayout();
        }

        protected override void ClearItems()
        {
            foreach (var item in this.ToList())
            {
                item.Changed -= OnElementChanged;
                item.NavBar = null;
            }
            base.ClearItems();
            foreach (var group in _navBar.Groups)
            {
                group.ItemLinks.Clear();
            }
            _navBar.UpdateLayout();
        }

        private void OnElementChanged(object sender, EventArgs e) => _navBar.UpdateLayout();
    }
}
