// Stand-in for DevExpress XtraTreeList.Columns TreeListOptionsColumn: what the user may do with a tree list column.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public bool ReadOnly { get; set; }

        public bool AllowSort { get; set; } = true;

        public bool AllowMove { get; set; } = true;

        public bool AllowSize { get; set; } = true;

        public bool AllowMoveToCustomizationForm { get; set; } = true;

        public bool ShowInCustomizationForm { get; set; } = true;

        public bool ShowInExpressionEditor { get; set; } = true;

        public bool FixedWidth { get; set; }

        public DefaultBoolean Printable { get; set; } = DefaultBoolean.Default;
    }
}
