// Stand-in for DevExpress XtraNavBar.ViewInfo BaseViewInfoRegistrator: names the paint view of a nav bar; settings only.

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class BaseViewInfoRegistrator
    {
        public virtual string ViewName => "Default";
    }
}
