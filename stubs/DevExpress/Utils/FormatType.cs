// Stand-in for DevExpress Utils FormatType: the kind of format string a FormatInfo applies.
using System;

namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }
}
