// Stand-in for DevExpress XtraNavBar NavBarLinkEventHandler: handler of LinkClicked and LinkPressed.

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
}
