// Stand-in for DevExpress XtraGrid.Views.Base RowObjectCustomDrawEventArgs: a row-level element (such as a group row) being painted, with its view info.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraGrid.Views.Base
{
    public class RowObjectCustomDrawEventArgs : CustomDrawEventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, object info, Action defaultDraw)
            : base(cache, bounds, appearance, defaultDraw)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; }

        public object Info { get; }
    }
}
