// Stand-in for DevExpress Utils AppearanceObjectEx: an appearance with a priority flag for row and cell styles.

namespace DevExpress.Utils
{
    public class AppearanceObjectEx : AppearanceObject
    {
        public bool HighPriority { get; set; }
    }
}
