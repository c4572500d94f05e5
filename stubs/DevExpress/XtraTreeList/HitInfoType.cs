// Stand-in for DevExpress XtraTreeList HitInfoType: the part of a tree list under a point.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType
    {
        None,
        Cell,
        Row,
        Button,
        StateImage,
        NodeCheckBox,
        Column,
        Empty,
        VScrollBar,
        HScrollBar
    }
}
