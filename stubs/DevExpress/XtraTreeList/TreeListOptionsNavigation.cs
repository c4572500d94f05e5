// Stand-in for DevExpress XtraTreeList TreeListOptionsNavigation: keyboard navigation settings of a tree list.

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; }

        public bool UseTabKey { get; set; }

        public bool EnterMovesNextColumn { get; set; }
    }
}
