// Stand-in for DevExpress XtraTreeList NodeChangeTypeEnum: what changed on a node.

namespace DevExpress.XtraTreeList
{
    public enum NodeChangeTypeEnum
    {
        Add,
        Remove,
        Expanded,
        Collapsed,
        CheckedState,
        HasChildren,
        ImageIndex,
        SelectImageIndex,
        StateImageIndex,
        Tag,
        Visible,
        User1,
        User2,
        User3
    }
}
