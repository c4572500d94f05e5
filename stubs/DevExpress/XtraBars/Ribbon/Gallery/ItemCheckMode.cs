// Stand-in for DevExpress XtraBars.Ribbon.Gallery ItemCheckMode: how clicking gallery items checks them.

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ItemCheckMode
    {
        None,
        SingleCheck,
        SingleRadio,
        Multiple,
        SingleRadioInGroup,
        SingleCheckInGroup
    }
}
