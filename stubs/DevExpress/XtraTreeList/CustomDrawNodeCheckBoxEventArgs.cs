// Stand-in for DevExpress XtraTreeList CustomDrawNodeCheckBoxEventArgs: a node's check box being painted; a handler may change its check state info or paint it (Handled).
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeCheckBoxEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeCheckBoxEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, CheckObjectInfoArgs objectArgs, Action defaultDraw)
            : base(cache, bounds, appearance, defaultDraw)
        {
            Node = node;
            ObjectArgs = objectArgs;
        }

        public TreeListNode Node { get; }

        public CheckObjectInfoArgs ObjectArgs { get; }
    }
}
