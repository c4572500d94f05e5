// Stand-in for DevExpress XtraEditors.DXErrorProvider IDXDataErrorInfo: an object that reports errors of its properties and of itself.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);

        void GetError(ErrorInfo info);
    }
}
