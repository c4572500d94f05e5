// Stand-in for DevExpress XtraPrinting ExportOptionsBase: the base of export settings.

namespace DevExpress.XtraPrinting
{
    public class ExportOptionsBase
    {
    }
}
