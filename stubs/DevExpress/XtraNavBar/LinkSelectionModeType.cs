// Stand-in for DevExpress XtraNavBar LinkSelectionModeType: how many links of a nav bar can be selected.

namespace DevExpress.XtraNavBar
{
    public enum LinkSelectionModeType
    {
        None,
        OneInGroup,
        OneInControl,
        OneInGroupAndAllowAutoSelect
    }
}
