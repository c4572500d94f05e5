// Stand-in for DevExpress XtraEditors.Repository ExportMode: whether an editor exports its value or its display text.

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode
    {
        Default,
        Value,
        DisplayText
    }
}
