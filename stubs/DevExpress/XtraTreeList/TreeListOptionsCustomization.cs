// Stand-in for DevExpress XtraTreeList TreeListOptionsCustomization: what the user may change in a tree list's layout.
using System;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsCustomization
    {
        /// <summary>
        /// In this stub only AllowSort, AllowColumnMoving and AllowColumnResizing raise Changed,
        /// unlike DevExpress, whose other options also report changes.
        /// </summary>
        internal event EventHandler Changed;

        private bool _allowSort = true;
        private bool _allowColumnMoving = true;
        private bool _allowColumnResizing = true;

        public bool AllowSort
        {
            get => _allowSort;
            set { _allowSort = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool AllowColumnMoving
        {
            get => _allowColumnMoving;
            set { _allowColumnMoving = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool AllowColumnResizing
        {
            get => _allowColumnResizing;
            set { _allowColumnResizing = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool AllowFilter { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;

        public bool AllowBandMoving { get; set; } = true;

        public bool AllowBandResizing { get; set; } = true;

        public bool ShowBandsInCustomizationForm { get; set; } = true;
    }
}
