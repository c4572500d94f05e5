// Stand-in for DevExpress XtraNavBar.ViewInfo SkinNavigationPaneViewInfoRegistrator: the skinned navigation pane view of a nav bar.

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class SkinNavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public override string ViewName => "SkinNavigationPane";
    }
}
