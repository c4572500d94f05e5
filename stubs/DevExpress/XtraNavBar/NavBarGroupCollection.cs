// Stand-in for DevExpress XtraNavBar NavBarGroupCollection: the groups of a nav bar.
using System;
using System.Linq;

namespace DevExpress.XtraNavBar
{
    public class NavBarGroupCollection : System.Collections.ObjectModel.Collection<NavBarGroup>
    {
        private readonly NavBarControl _navBar;

        public NavBarGroupCollection(NavBarControl navBar)
        {
            _navBar = navBar;
        }

        public NavBarGroup Add()
        {
            var group = new NavBarGroup();
            Add(group);
            return group;
        }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (var group in groups)
            {
                Add(group);
            }
        }

        protected override void InsertItem(int index, NavBarGroup item)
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
            _navBar.OnGroupRemoved(item);
        }

        protected override void ClearItems()
        {
            foreach (var item in this.ToList())
            {
                item.Changed -= OnElementChanged;
                item.NavBar = null;
            }
            base.ClearItems();
            _navBar.OnGroupRemoved(null);
        }

        private void OnElementChanged(object sender, EventArgs e) => _navBar.UpdateLayout();
    }
}
