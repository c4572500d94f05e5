// Stand-in for DevExpress Utils HKeyPrefix: how an ampersand in text is shown.

namespace DevExpress.Utils
{
    public enum HKeyPrefix
    {
        Default,
        None,
        Show,
        Hide
    }
}
