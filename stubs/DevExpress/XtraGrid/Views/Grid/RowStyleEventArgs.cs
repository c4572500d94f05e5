// Stand-in for DevExpress XtraGrid.Views.Grid RowStyleEventArgs: lets a handler set the appearance of a row (HighPriority wins over selection colours).
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }

        public AppearanceObject Appearance { get; }

        public bool HighPriority { get; set; }
    }
}
