// Stand-in for DevExpress XtraTreeList TreeListOptionsBehavior: behaviour settings of a tree list (editing, recursive checking, expanding, scrolling).
using System;
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// In this stub only Editable and ReadOnly raise Changed, unlike DevExpress, whose other
        /// behaviour options also report their changes.
        /// </summary>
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

        public bool AllowRecursiveNodeChecking { get; set; }

        public bool AllowExpandOnDblClick { get; set; } = true;

        public bool AllowIncrementalSearch { get; set; }

        public bool AllowCopyToClipboard { get; set; } = true;

        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;

        public DefaultBoolean AllowPixelScrolling { get; set; }

        public bool AutoNodeHeight { get; set; } = true;

        public bool AutoPopulateColumns { get; set; } = true;

        public bool PopulateServiceColumns { get; set; }

        public bool EnableFiltering { get; set; }

        public bool KeepSelectedOnClick { get; set; } = true;

        public bool SmartVertScrollBar { get; set; } = true;

        public bool AllowPartialRedrawOnScrolling { get; set; } = true;

        public bool ImmediateEditor { get; set; } = true;

        public bool CloseEditorOnLostFocus { get; set; } = true;
    }
}
