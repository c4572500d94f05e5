// Stand-in for DevExpress Utils DefaultBoolean: a three-state setting (true, false, or the default).

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
