// Stand-in for DevExpress XtraNavBar NavBarSelectedLinkChangedEventArgs: the newly selected link and its group.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
