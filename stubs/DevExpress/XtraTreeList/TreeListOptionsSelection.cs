// Stand-in for DevExpress XtraTreeList TreeListOptionsSelection: selection settings of a tree list (multi-select, focus highlighting).
using System;
using DevExpress.Utils.Controls;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsSelection : BaseOptions
    {
        internal event EventHandler Changed;

        private bool _multiSelect;

        public bool MultiSelect
        {
            get => _multiSelect;
            // Here only MultiSelect and Assign raise Changed, even for an unchanged value;
            // DevExpress notifies changes of every option.
            set { _multiSelect = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public bool EnableAppearanceHideSelection { get; set; } = true;

        public bool InvertSelection { get; set; }

        public bool UseIndicatorForSelection { get; set; } = true;

        public bool SelectNodesOnRightClick { get; set; }

        public override void Assign(BaseOptions options)
        {
            base.Assign(options);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
