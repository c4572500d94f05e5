// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsBehavior: behaviour settings of a grid view (editable, read-only, grouping, scrolling).
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Only Editable and ReadOnly raise Changed, so setting any other option here sends no notice,
    /// unlike DevExpress, whose view options report each property change.
    /// </summary>
    public class GridOptionsBehavior
    {
        internal event EventHandler Changed;

        private bool _editable = true;
        private bool _readOnly;

        public bool Editable
        {
            get => _editable;
            set { _editable = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool ReadOnly
        {
            get => _readOnly;
            set { _readOnly = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool AutoExpandAllGroups { get; set; }

        public DefaultBoolean AllowFixedGroups { get; set; }

        public bool KeepGroupExpandedOnSorting { get; set; } = true;

        public bool AllowIncrementalSearch { get; set; }

        public bool AutoPopulateColumns { get; set; } = true;

        public DefaultBoolean AllowAddRows { get; set; }

        public DefaultBoolean AllowDeleteRows { get; set; }

        public bool AutoSelectAllInEditor { get; set; } = true;

        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;

        public bool AllowPartialRedrawOnScrolling { get; set; } = true;

        public DefaultBoolean AllowPixelScrolling { get; set; }

        public bool SmartVertScrollBar { get; set; } = true;

        public bool KeepFocusedRowOnUpdate { get; set; } = true;

        public bool ImmediateUpdateRowPosition { get; set; } = true;
    }
}
