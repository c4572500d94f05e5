// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo GridRowInfo: a row shown on screen (handle and bounds).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridRowInfo
    {
        public GridRowInfo(int rowHandle, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Bounds = bounds;
        }

        public int RowHandle { get; }

        public Rectangle Bounds { get; }

        public Rectangle TotalBounds => Bounds;

        public bool IsGroupRow => false;
    }
}
