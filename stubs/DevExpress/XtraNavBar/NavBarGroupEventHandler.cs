// Stand-in for DevExpress XtraNavBar NavBarGroupEventHandler: handler of ActiveGroupChanged and group events.

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);
}
