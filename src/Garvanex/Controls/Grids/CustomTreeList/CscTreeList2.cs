using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Infrastructure.Bindings;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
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
        private CheckNodeEventHandler _beforeCheckNode;

        private const int HeaderCheckboxWidth = 20;

        public CscTreeList2()
        {
            DoubleClick += CscTreeList2_DoubleClick;
            NodesReloaded += (s, e) =>
            {
                RaiseNodeCreatedForAll();
                if (AutoExpand)
                    ExpandAll();
            };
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

        /// <summary>
        /// Gives the search the texts of the visible columns as the tree shows them.
        /// </summary>
        public void FillSearchingEventArgs(SearchableEventArgs e)
        {
            e.RowReader = new RowReader(this);
        }

        /// <summary>
        /// Reads a data-source row through the node made for it (a node's id is its row index).
        /// </summary>
        private sealed class RowReader : IRowReader
        {
            private readonly CscTreeList2 _tree;

            public RowReader(CscTreeList2 tree)
            {
                _tree = tree;
                SearchableColumnsInfo = tree.Columns
                    .Where(x => x.Visible && !string.IsNullOrEmpty(x.FieldName))
                    .Select(x => x.FieldName)
                    .ToArray();
            }

            public string[] SearchableColumnsInfo { get; }

            public string GetDisplayText(int rowIndex, string fieldName)
            {
                var node = _tree.FindNodeByID(rowIndex);
                return node?.GetDisplayText(fieldName) ?? string.Empty;
            }
        }

        /// <summary>
        /// The check state all <paramref name="nodes"/> share, Indeterminate when they differ,
        /// null when there are none.
        /// </summary>
        public static CheckState? GetCommonState(TreeListNodes nodes)
        {
            CheckState? common = null;
            foreach (TreeListNode node in nodes)
            {
                if (common == null)
                    common = node.CheckState;
                else if (common != node.CheckState)
                    return CheckState.Indeterminate;
            }
            return common;
        }

        public event EventHandler<HeaderCheckboxEventArgs> HeaderCheckboxClicked;

        public event EventHandler<HeaderCheckboxEventArgs> HeaderCheckboxState;

        public event EventHandler<NodeCreatedEventArgs> NodeCreated;

        public event NodeEventHandler NodeDoubleClicked;

        /// <summary>Raised before the tree loads a new data source.</summary>
        public event EventHandler UpdateStarted;

        /// <summary>Raised after the tree loaded a new data source.</summary>
        public event EventHandler UpdateCompleted;

        /// <summary>
        /// What of the nodes' state is kept when the data source is loaded again (the focused node
        /// is also kept while <see cref="KeepFocusedNode"/> is set).
        /// </summary>
        [DefaultValue(AutoRestoreNodesState.None)]
        public AutoRestoreNodesState AutoRestoreNodesState { get; set; }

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
                var restore = AutoRestoreNodesState;
                var focused = (KeepFocusedNode || restore.HasFlag(AutoRestoreNodesState.Focused)) && FocusedNode != null ? GetDataRecordByNode(FocusedNode) : null;
                var state = base.DataSource != null && restore != AutoRestoreNodesState.None ? SaveNodesState() : null;
                IsDataReset = true;
                UpdateStarted?.Invoke(this, EventArgs.Empty);
                try
                {
                    base.DataSource = value;
                }
                finally
                {
                    IsDataReset = false;
                }
                if (state != null)
                {
                    RestoreNodesState(state, restore);
                }
                if (focused != null)
                {
                    foreach (var node in GetNodeList())
                    {
                        if (Equals(GetDataRecordByNode(node), focused))
                        {
                            FocusedNode = node;
                            break;
                        }
                    }
                }
                UpdateCompleted?.Invoke(this, EventArgs.Empty);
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

        /// <summary>The console's usual tree look.</summary>
        public CscTreeList2 DefaultUi()
        {
            Garvanex.Controls.Helpers.Ui.DefaultUi(this);
            return this;
        }

        void ICscTreeList2.DefaultUi() => DefaultUi();

        public CscTreeList2 SingleSelect()
        {
            Garvanex.Controls.Helpers.Ui.SingleSelect(this);
            return this;
        }

        public CscTreeList2 MultiSelect()
        {
            Garvanex.Controls.Helpers.Ui.MultiSelect(this);
            return this;
        }

        /// <summary>Gives the rows the console's usual height.</summary>
        public CscTreeList2 SetDefaultRowHeight()
        {
            RowHeight = 22;
            return this;
        }

        /// <summary>Whether the top visible node stays on top when the data source is reloaded.</summary>
        [DefaultValue(false)]
        public bool KeepTopVisibleNode { get; set; }

        /// <summary>Where the column customization form opens.</summary>
        public Rectangle CustomizationFormBounds { get; set; }

        /// <summary>Nodes cannot be edited.</summary>
        public CscTreeList2 Readonly()
        {
            OptionsBehavior.Editable = false;
            return this;
        }

        public CscTreeList2 CapitalizeColumnCaptions()
        {
            Garvanex.Controls.Helpers.Ui.CapitalizeColumnCaptions(this);
            return this;
        }

        /// <summary>Fits the columns' widths to their contents.</summary>
        public CscTreeList2 AutoFit()
        {
            BestFitColumns();
            return this;
        }

        /// <summary>
        /// Raised before a node's check state changes (also by <see cref="RaiseBeforeCheckNode"/>);
        /// a handler may refuse the change or choose another state.
        /// </summary>
        public new event CheckNodeEventHandler BeforeCheckNode
        {
            add
            {
                _beforeCheckNode += value;
                base.BeforeCheckNode += value;
            }
            remove
            {
                _beforeCheckNode -= value;
                base.BeforeCheckNode -= value;
            }
        }

        /// <summary>
        /// Asks the BeforeCheckNode handlers about a change of <paramref name="node"/> from
        /// <paramref name="oldState"/> to <paramref name="newState"/> made in code; the result
        /// tells whether it may be made (CanCheck) and the state to set (State).
        /// </summary>
        public CheckNodeEventArgs RaiseBeforeCheckNode(TreeListNode node, CheckState oldState, CheckState newState)
        {
            var e = new CheckNodeEventArgs(node, oldState, newState);
            _beforeCheckNode?.Invoke(this, e);
            return e;
        }

        /// <summary>Whether the columns share the tree's width (true) or keep their own widths.</summary>
        public CscTreeList2 ColumnAutoWidth(bool autoWidth)
        {
            OptionsView.AutoWidth = autoWidth;
            return this;
        }

        private NodesState SaveNodesState()
        {
            var nodes = GetNodeList();
            return new NodesState
            {
                Expanded = nodes.Where(x => x.Expanded).Select(GetDataRecordByNode).ToList(),
                Selected = Selection.Select(GetDataRecordByNode).ToList(),
                Checked = nodes.Where(x => x.Checked).Select(GetDataRecordByNode).ToList(),
                FocusedColumn = FocusedColumn,
                TopVisibleNodeIndex = TopVisibleNodeIndex
            };
        }

        private void RestoreNodesState(NodesState state, AutoRestoreNodesState restore)
        {
            var nodes = GetNodeList();
            bool Contains(List<object> records, TreeListNode node) => records.Contains(GetDataRecordByNode(node));
            foreach (var node in nodes)
            {
                if (restore.HasFlag(AutoRestoreNodesState.Expanded) && Contains(state.Expanded, node))
                    node.Expanded = true;
                if (restore.HasFlag(AutoRestoreNodesState.RestoreCheckedState))
                    node.Checked = Contains(state.Checked, node);
            }
            if (restore.HasFlag(AutoRestoreNodesState.Selected))
            {
                Selection.Clear();
                Selection.Add(nodes.Where(x => Contains(state.Selected, x)));
            }
            if (restore.HasFlag(AutoRestoreNodesState.Column) && state.FocusedColumn != null && Columns.Contains(state.FocusedColumn))
                FocusedColumn = state.FocusedColumn;
            if (restore.HasFlag(AutoRestoreNodesState.Scrolling))
                TopVisibleNodeIndex = Math.Min(state.TopVisibleNodeIndex, Math.Max(0, nodes.Count - 1));
        }

        private sealed class NodesState
        {
            public List<object> Expanded;
            public List<object> Selected;
            public List<object> Checked;
            public TreeListColumn FocusedColumn;
            public int TopVisibleNodeIndex;
        }

        /// <summary>Whether nodes expand as they are loaded.</summary>
        [DefaultValue(false)]
        public bool AutoExpand { get; set; }

        /// <summary>Whether the focused node stays focused when the data source is reloaded.</summary>
        [DefaultValue(false)]
        public bool KeepFocusedNode { get; set; }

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
