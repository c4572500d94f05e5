// Stand-in for DevExpress XtraEditors TokenEditCustomDrawTokenTextEventHandler: handler of CustomDrawTokenText.

namespace DevExpress.XtraEditors
{
    public delegate void TokenEditCustomDrawTokenTextEventHandler(object sender, TokenEditCustomDrawTokenTextEventArgs e);
}
