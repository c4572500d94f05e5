// Stand-in for DevExpress XtraNavBar NavBarSelectedLinkChangedEventArgs: the newly selected link and its group.
using System;

namespace DevExpress.XtraNavBar
{
    public class NavBarSelectedLinkChangedEventArgs : EventArgs
    {
        public NavBarSelectedLinkChangedEventArgs(NavBarGroup group, NavBarItemLink link)
        {
            Group = group;
            Link = link;
        }

        public NavBarGroup Group { get; }

        public NavBarItemLink Link { get; }
    }
}
