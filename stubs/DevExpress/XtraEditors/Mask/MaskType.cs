// Stand-in for DevExpress XtraEditors.Mask MaskType: the kind of input mask of a text editor.
using System;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        DateTime,
        DateTimeAdvancingCaret,
        Numeric,
        RegEx,
        Regular,
        Simple,
        TimeSpan,
        Custom
    }
}
