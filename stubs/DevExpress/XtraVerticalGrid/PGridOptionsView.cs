// Stand-in for DevExpress XtraVerticalGrid PGridOptionsView: display settings of a property grid.
using System;

namespace DevExpress.XtraVerticalGrid
{
    public class PGridOptionsView
    {
        internal event EventHandler Changed;

        private bool _showRootCategories = true;

        public bool ShowRootCategories
        {
            get => _showRootCategories;
            // Only ShowRootCategories raises Changed here, on any set; DevExpress notifies a
            // change of any option.
            set { _showRootCategories = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool ShowButtons { get; set; } = true;

        public bool ShowHorzLines { get; set; } = true;

        public bool ShowVertLines { get; set; } = true;

        public bool ShowFocusedFrame { get; set; } = true;

        public bool ShowEmptyRowImage { get; set; }

        public int FixedLineWidth { get; set; } = 2;

        public int MinRowAutoHeight { get; set; }

        public bool AutoScaleBands { get; set; } = true;
    }
}
