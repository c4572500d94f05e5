// Stand-in for DevExpress Utils HorzAlignment: horizontal alignment of text and images.

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }
}
