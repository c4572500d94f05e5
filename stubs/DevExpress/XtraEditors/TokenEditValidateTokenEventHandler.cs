// Stand-in for DevExpress XtraEditors TokenEditValidateTokenEventHandler: handler of ValidateToken.

namespace DevExpress.XtraEditors
{
    public delegate void TokenEditValidateTokenEventHandler(object sender, TokenEditValidateTokenEventArgs e);
}
