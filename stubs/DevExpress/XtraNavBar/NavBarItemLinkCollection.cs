// Stand-in for DevExpress XtraNavBar NavBarItemLinkCollection: the links of a group.

namespace DevExpress.XtraNavBar
{
    public class NavBarItemLinkCollection : System.Collections.ObjectModel.Collection<NavBarItemLink>
    {
        private readonly NavBarGroup _group;

        public NavBarItemLinkCollection(NavBarGroup group)
        {
            _group = group;
        }

        public NavBarItemLink Add(NavBarItem item)
        {
            var link = new NavBarItemLink(item);
            Add(link);
            return link;
        }

        public void AddRange(NavBarItemLink[] links)
        {
            foreach (var link in links)
            {
                Add(link);
            }
        }

        protected override void InsertItem(int index, NavBarItemLink item)
        {
            base.InsertItem(index, item);
            item.Group = _group;
            _group.NavBar?.UpdateLayout();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Item.Links.Remove(this[index]);
            base.RemoveItem(index);
            _group.NavBar?.UpdateLayout();
        }

        protected override void ClearItems()
        {
            foreach (var link in this)
            {
                link.Item.Links.Remove(link);
            }
            base.ClearItems();
            _group.NavBar?.UpdateLayout();
        }
    }
}
