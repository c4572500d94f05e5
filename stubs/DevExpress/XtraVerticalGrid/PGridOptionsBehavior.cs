// Stand-in for DevExpress XtraVerticalGrid PGridOptionsBehavior: behaviour settings of a property grid (sorting, editing).
using System;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid
{
    public class PGridOptionsBehavior
    {
        internal event EventHandler Changed;

        private PropertySort _propertySort = PropertySort.Categorized;

        public PropertySort PropertySort
        {
            get => _propertySort;
            // Only PropertySort raises Changed here; DevExpress notifies a change of any option.
            set { _propertySort = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool Editable { get; set; } = true;

        public bool ResizeRowHeaders { get; set; } = true;

        public bool UseEnterAsTab { get; set; }

        public bool AllowSortOnClick { get; set; }
    }
}
