// Stand-in for DevExpress XtraEditors.DXErrorProvider ErrorInfo: an error text and its severity, filled in by IDXDataErrorInfo objects.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class ErrorInfo
    {
        public ErrorInfo()
        {
        }

        public ErrorInfo(string errorText, ErrorType errorType)
        {
            ErrorText = errorText;
            ErrorType = errorType;
        }

        public string ErrorText { get; set; } = string.Empty;

        public ErrorType ErrorType { get; set; }
    }
}
