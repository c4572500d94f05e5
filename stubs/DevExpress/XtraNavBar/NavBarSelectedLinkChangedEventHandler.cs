// Stand-in for DevExpress XtraNavBar NavBarSelectedLinkChangedEventHandler: handler of SelectedLinkChanged.

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarSelectedLinkChangedEventHandler(object sender, NavBarSelectedLinkChangedEventArgs e);
}
