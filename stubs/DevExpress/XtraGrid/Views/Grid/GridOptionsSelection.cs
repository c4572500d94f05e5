// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsSelection: selection settings of a grid view (multi-select, focus highlighting).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection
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

        public void Assign(GridOptionsSelection options)
        {
            if (options == null)
            {
                return;
            }
            _multiSelect = options._multiSelect;
            MultiSelectMode = options.MultiSelectMode;
            EnableAppearanceFocusedCell = options.EnableAppearanceFocusedCell;
            EnableAppearanceFocusedRow = options.EnableAppearanceFocusedRow;
            EnableAppearanceHideSelection = options.EnableAppearanceHideSelection;
            InvertSelection = options.InvertSelection;
            UseIndicatorForSelection = options.UseIndicatorForSelection;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
