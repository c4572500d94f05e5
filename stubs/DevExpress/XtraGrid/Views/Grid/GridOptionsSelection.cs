// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsSelection: selection settings of a grid view (multi-select, focus highlighting).
using System;
using DevExpress.Utils.Controls;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Only MultiSelect and Assign raise Changed, and other options change silently, unlike
    /// DevExpress, which reports each option change.
    /// </summary>
    public class GridOptionsSelection : BaseOptions
    {
        internal event EventHandler Changed;

        private bool _multiSelect;

        public bool MultiSelect
        {
            get => _multiSelect;
            set { _multiSelect = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public GridMultiSelectMode MultiSelectMode { get; set; }

        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public bool EnableAppearanceHideSelection { get; set; } = true;

        public bool InvertSelection { get; set; }

        public bool UseIndicatorForSelection { get; set; } = true;

        public override void Assign(BaseOptions options)
        {
            base.Assign(options);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
