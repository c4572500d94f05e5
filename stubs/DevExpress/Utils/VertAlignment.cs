// Stand-in for DevExpress Utils VertAlignment: vertical alignment of text and images.

namespace DevExpress.Utils
{
    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }
}
