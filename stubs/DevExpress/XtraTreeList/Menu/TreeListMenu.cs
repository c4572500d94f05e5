// Stand-in for DevExpress XtraTreeList.Menu TreeListMenu: the context menu of a tree list.
using DevExpress.Utils.Menu;

namespace DevExpress.XtraTreeList.Menu
{
    public class TreeListMenu : DXPopupMenu
    {
        public TreeListMenu(TreeList treeList)
        {
            TreeList = treeList;
        }

        public TreeList TreeList { get; }
    }
}
