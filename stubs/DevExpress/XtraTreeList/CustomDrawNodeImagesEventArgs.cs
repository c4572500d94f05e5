// Stand-in for DevExpress XtraTreeList CustomDrawNodeImagesEventArgs: a node's images being painted; a handler may paint them itself (Handled).
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeImagesEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeImagesEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, int stateImageIndex, Action defaultDraw)
            : base(cache, bounds, appearance, defaultDraw)
        {
            Node = node;
            StateImageIndex = stateImageIndex;
        }

        public TreeListNode Node { get; }

        public int StateImageIndex { get; set; }

        public int SelectImageIndex { get; set; } = -1;

        /// <summary>
        /// StateRect is just Bounds in this stub, while DevExpress gives the state image's own
        /// rectangle.
        /// </summary>
        public Rectangle StateRect => Bounds;
    }
}
