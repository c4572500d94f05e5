using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Garvanex.Controls.Grids.CustomTreeList
{
    /// <summary>
    /// Tree of the console's screens. Adds a check box in the header (its state is asked through
    /// <see cref="HeaderCheckboxState"/> and a click on it is reported by
    /// <see cref="HeaderCheckboxClicked"/>), raises <see cref="NodeDoubleClicked"/> and
    /// <see cref="NodeCreated"/>, and tells while its data source is being replaced
    /// (<see cref="IsDataReset"/>).
    /// </summary>
    public class CscTreeList2 : TreeList, ICscTreeList2
    {
        private const int HeaderCheckboxWidth = 20;

        public CscTreeList2()
        {
            DoubleClick += CscTreeList2_DoubleClick;
            NodesReloaded += (s, e) => RaiseNodeCreatedForAll();
        }

        /// <summary>The state of the header check box, asked from the owner.</summary>
        public class HeaderCheckboxEventArgs : EventArgs
        {
            public HeaderCheckboxEventArgs(CheckState checkState)
            {
                CheckState = checkState;
            }

            public CheckState CheckState { get; set; }

            public bool Handled { get; set; }
        }

        /// <summary>A node the tree created while loading its data.</summary>
        public class NodeCreatedEventArgs : EventArgs
        {
            public NodeCreatedEventArgs(TreeListNode node)
            {
                Node = node;
            }

            public TreeListNode Node { get; }
        }

        public event EventHandler<HeaderCheckboxEventArgs> HeaderCheckboxClicked;

        public event EventHandler<HeaderCheckboxEventArgs> HeaderCheckboxState;

        public event EventHandler<NodeCreatedEventArgs> NodeCreated;

        public event NodeEventHandler NodeDoubleClicked;

        [DefaultValue(false)]
        public bool AutoRestoreNodesState { get; set; }

        public Color HotTrackBackColor { get; set; }

        [DefaultValue(false)]
        public bool IsHotTrackEnabled { get; set; }

        [DefaultValue(null)]
        public string NoDataText { get; set; }

        [DefaultValue(false)]
        public bool ShowCheckboxInHeader { get; set; }

        /// <summary>
        /// True while a new data source is being loaded, so handlers of node changes can tell
        /// loading from user edits.
        /// </summary>
        [Browsable(false)]
        public bool IsDataReset { get; private set; }

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                IsDataReset = true;
                try
                {
                    base.DataSource = value;
                }
                finally
                {
                    IsDataReset = false;
                }
            }
        }

        /// <summary>
        /// The state the header check box shows: the owner's answer, else unchecked.
        /// </summary>
        public CheckState GetHeaderCheckboxState()
        {
            var args = new HeaderCheckboxEventArgs(CheckState.Unchecked);
            HeaderCheckboxState?.Invoke(this, args);
            return args.CheckState;
        }

        /// <summary>
        /// Reports a click on the header check box; returns whether the owner handled it.
        /// </summary>
        public bool ClickHeaderCheckbox()
        {
            if (!ShowCheckboxInHeader)
                return false;
            var args = new HeaderCheckboxEventArgs(GetHeaderCheckboxState());
            HeaderCheckboxClicked?.Invoke(this, args);
            return args.Handled;
        }

        /// <summary>
        /// Whether the tree handles <paramref name="e"/>: Ctrl+A selects all nodes of a
        /// multi-select tree.
        /// </summary>
        public bool CanPerformKeyDown(KeyEventArgs e)
        {
            return e != null && e.Control && e.KeyCode == Keys.A && OptionsSelection.MultiSelect;
        }

        public void PerformKeyDown(KeyEventArgs e)
        {
            if (!CanPerformKeyDown(e))
                return;
            Selection.Add(GetNodeList());
            e.Handled = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && ShowCheckboxInHeader && e.X < HeaderCheckboxWidth && e.Y < RowHeight)
                ClickHeaderCheckbox();
        }

        private void RaiseNodeCreatedForAll()
        {
            if (NodeCreated == null)
                return;
            foreach (var node in GetNodeList())
                NodeCreated(this, new NodeCreatedEventArgs(node));
        }

        private void CscTreeList2_DoubleClick(object sender, EventArgs e)
        {
            if (FocusedNode != null)
                NodeDoubleClicked?.Invoke(this, new NodeEventArgs(FocusedNode));
        }
    }
}
