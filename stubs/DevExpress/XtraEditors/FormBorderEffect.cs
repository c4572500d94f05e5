// Stand-in for DevExpress XtraEditors FormBorderEffect: the border effect of a skinned form.

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect
    {
        Default,
        None,
        Shadow,
        Glow
    }
}
