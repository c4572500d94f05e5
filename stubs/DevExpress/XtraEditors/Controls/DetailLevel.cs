// Stand-in for DevExpress XtraEditors.Controls DetailLevel: whether a combo editor shows its full text box or only its button.

namespace DevExpress.XtraEditors.Controls
{
    public enum DetailLevel
    {
        Full,
        Minimum
    }
}
