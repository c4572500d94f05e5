// Stand-in for DevExpress XtraNavBar NavBarItemLink: an item shown in a group; clicking it raises the item's and the nav bar's LinkClicked.

namespace DevExpress.XtraNavBar
{
    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
            item.Links.Add(this);
        }

        public NavBarItem Item { get; }

        public NavBarGroup Group { get; internal set; }

        public NavBarControl NavBar => Group?.NavBar;

        public string Caption => Item.Caption;

        public bool Enabled => Item.Enabled;

        public bool Visible => Item.Visible;

        public object Data { get; set; }

        public void PerformClick()
        {
            if (Enabled)
            {
                NavBar?.OnLinkClicked(this);
                if (NavBar == null)
                {
                    Item.RaiseLinkClicked(this);
                }
            }
        }
    }
}
