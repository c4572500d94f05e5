// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsCustomization: what the user may change in a grid view's layout (sort, move, size, group, filter).
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Only AllowSort, AllowColumnMoving and AllowColumnResizing raise Changed, and the rest change
    /// silently, unlike DevExpress, whose view options report each change.
    /// </summary>
    public class GridOptionsCustomization
    {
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

        public bool AllowGroup { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;

        public bool AllowBandMoving { get; set; } = true;

        public bool AllowBandResizing { get; set; } = true;

        public bool ShowBandsInCustomizationForm { get; set; } = true;
    }
}
