// Stand-in for DevExpress XtraNavBar NavBarItem: a command of a nav bar, shown through its links in groups; raises LinkClicked.
using System.Collections.Generic;

namespace DevExpress.XtraNavBar
{
    public class NavBarItem : NavElement
    {
        private bool _enabled = true;

        public NavBarItem()
        {
        }

        public NavBarItem(string caption)
        {
            Caption = caption;
        }

        public event NavBarLinkEventHandler LinkClicked;

        public event NavBarLinkEventHandler LinkPressed;

        public bool Enabled
        {
            get => _enabled;
            set { _enabled = value; OnChanged(); }
        }

        public bool CanDrag { get; set; } = true;

        public NavBarControl NavBar { get; internal set; }

        public List<NavBarItemLink> Links { get; } = new List<NavBarItemLink>();

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            var e = new NavBarLinkEventArgs(link);
            // Here both events fire from one click; DevExpress raises LinkPressed when the mouse
            // button is pressed.
            LinkPressed?.Invoke(this, e);
            LinkClicked?.Invoke(this, e);
        }
    }
}
