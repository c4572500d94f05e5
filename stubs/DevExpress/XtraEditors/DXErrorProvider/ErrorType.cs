// Stand-in for DevExpress XtraEditors.DXErrorProvider ErrorType: the severity of an error shown by the error provider.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None,
        Default,
        Information,
        Warning,
        Critical,
        User1,
        User2,
        User3
    }
}
