// Stand-in for DevExpress XtraTreeList TreeList: a tree with columns over a data source (KeyFieldName/ParentFieldName) or appended nodes; shows expanded nodes in a WinForms DataGridView with indentation, expand buttons, check boxes, state images and HTML text as the grid draws it; sorts, filters, focuses, selects and checks nodes and raises the node events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        private const int Indent = 18;
        private const int GlyphSize = 9;
        private const int CheckSize = 13;

        private readonly List<TreeListNode> _visibleNodes = new List<TreeListNode>();
        private readonly Dictionary<string, PropertyDescriptor> _descriptors = new Dictionary<string, PropertyDescriptor>();
        private object _dataSource;
        private IList _list;
        private IBindingList _bindingList;
        private TreeListNode _focusedNode;
        private int _initCount;
        private int _updateCount;
        private int _unboundCount;
        private int _nextUnboundId;
        private bool _syncing;
        private bool _columnsDirty = true;
        private int _lastTopIndex;
        private BorderStyles _borderStyle;

        public TreeList()
        {
            LookAndFeel = new UserLookAndFeel(this);
            // Tab and Shift+Tab go to the inner grid, not to this control (which would give the focus back to it)
            SetStyle(ControlStyles.Selectable, false);
            Nodes = new TreeListNodes(this);
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection(this);
            NodesIterator = new TreeListNodesIterator(this);
            ViewInfo = new TreeListViewInfo(this);
            InnerGrid = new RowsDataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersVisible = false,
                BackgroundColor = SystemColors.Window,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                StandardTab = true,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            InnerGrid.CellValueNeeded += OnCellValueNeeded;
            InnerGrid.CellValuePushed += OnCellValuePushed;
            InnerGrid.CellFormatting += OnCellFormatting;
            InnerGrid.CellPainting += OnCellPainting;
            InnerGrid.CellMouseClick += OnCellMouseClick;
            InnerGrid.CellMouseDoubleClick += OnCellMouseDoubleClick;
            InnerGrid.CurrentCellChanged += OnGridCurrentCellChanged;
            InnerGrid.SelectionChanged += OnGridSelectionChanged;
            InnerGrid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            InnerGrid.ColumnWidthChanged += OnColumnWidthChanged;
            InnerGrid.Scroll += OnGridScroll;
            InnerGrid.KeyDown += OnGridKeyDown;
            InnerGrid.KeyUp += (s, e) => OnKeyUp(e);
            InnerGrid.KeyPress += (s, e) => OnKeyPress(e);
            InnerGrid.MouseDown += (s, e) => OnMouseDown(e);
            InnerGrid.MouseUp += OnGridMouseUp;
            InnerGrid.MouseMove += (s, e) => OnMouseMove(e);
            InnerGrid.MouseClick += (s, e) => OnMouseClick(e);
            InnerGrid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            InnerGrid.Click += (s, e) => OnClick(e);
            InnerGrid.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(InnerGrid);
            OptionsView.Changed += (s, e) => ApplyOptions();
            OptionsBehavior.Changed += (s, e) => ApplyOptions();
            OptionsSelection.Changed += (s, e) => ApplyOptions();
            OptionsCustomization.Changed += (s, e) => ApplyOptions();
            Appearance.Changed += (s, e) => ApplyOptions();
            Size = new Size(400, 200);
            ApplyOptions();
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public event BeforeFocusNodeEventHandler BeforeFocusNode;

        public event NodeEventHandler AfterFocusNode;

        public event NodeChangedEventHandler NodeChanged;

        public event CreateCustomNodeEventHandler CreateCustomNode;

        public event GetStateImageEventHandler GetStateImage;

        public event GetStateImageEventHandler GetSelectImage;

        public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;

        public event CustomDrawNodeImagesEventHandler CustomDrawNodeImages;

        public event CompareNodeValuesEventHandler CompareNodeValues;

        public event FilterNodeEventHandler FilterNode;

        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;

        public event CheckNodeEventHandler BeforeCheckNode;

        public event NodeEventHandler AfterCheckNode;

        public event BeforeExpandEventHandler BeforeExpand;

        public event NodeEventHandler AfterExpand;

        public event BeforeCollapseEventHandler BeforeCollapse;

        public event NodeEventHandler AfterCollapse;

        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public event EventHandler TopVisibleNodeIndexChanged;

        public event EventHandler SelectionChanged;

        public event EventHandler NodesReloaded;

        public event EventHandler DataSourceChanged;

        public event EventHandler StartSorting;

        public event EventHandler EndSorting;

        public event EventHandler ColumnFilterChanged;

        public event PrintInitializeEventHandler PrintInitialize;

        /// <summary>The WinForms grid that shows the nodes.</summary>
        public DataGridView InnerGrid { get; }

        public UserLookAndFeel LookAndFeel { get; }

        public TreeListNodes Nodes { get; }

        public TreeListColumnCollection Columns { get; }

        public TreeListMultiSelection Selection { get; }

        public TreeListNodesIterator NodesIterator { get; }

        public TreeListViewInfo ViewInfo { get; }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();

        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();

        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();

        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();

        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();

        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();

        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();

        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                ApplyOptions();
            }
        }

        public object StateImageList { get; set; }

        /// <summary>
        /// This list is never drawn in this stub. Only StateImageList images are painted, and
        /// GetSelectImage is never raised. DevExpress draws a node's ImageIndex or SelectImageIndex
        /// image from this list.
        /// </summary>
        public object SelectImageList { get; set; }

        public string KeyFieldName { get; set; } = "ID";

        public string ParentFieldName { get; set; } = "ParentID";

        /// <summary>
        /// PreviewFieldName and ImageIndexFieldName are only stored in this stub. DevExpress reads
        /// preview text and node image indexes from these fields.
        /// </summary>
        public string PreviewFieldName { get; set; } = string.Empty;

        public string ImageIndexFieldName { get; set; } = string.Empty;

        public object RootValue { get; set; }

        /// <summary>
        /// In this stub a value of zero or less is ignored, and the getter returns the grid's
        /// current row height. In DevExpress, -1 (the default) means an automatic height.
        /// </summary>
        public int RowHeight
        {
            get => InnerGrid.RowTemplate.Height;
            set
            {
                if (value > 0)
                {
                    InnerGrid.RowTemplate.Height = value;
                    ShowNodes();
                }
            }
        }

        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                RefreshDataSource();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This stub ignores DataMember: ResolveList takes the list straight from DataSource, or
        /// from its IListSource. DevExpress uses DataMember to pick a table or list within the
        /// source.
        /// </summary>
        public string DataMember { get; set; } = string.Empty;

        public TreeListNode FocusedNode
        {
            get => _focusedNode;
            set => SetFocusedNode(value, true);
        }

        public TreeListColumn FocusedColumn
        {
            get => InnerGrid.CurrentCell == null ? null : InnerGrid.Columns[InnerGrid.CurrentCell.ColumnIndex].Tag as TreeListColumn;
            set
            {
                var index = FindGridColumnIndex(value);
                var row = _visibleNodes.IndexOf(_focusedNode);
                if (index >= 0 && row >= 0)
                {
                    InnerGrid.CurrentCell = InnerGrid.Rows[row].Cells[index];
                }
            }
        }

        public int TopVisibleNodeIndex
        {
            get => InnerGrid.RowCount == 0 ? 0 : Math.Max(0, InnerGrid.FirstDisplayedScrollingRowIndex);
            set
            {
                if (value >= 0 && value < InnerGrid.RowCount)
                {
                    InnerGrid.FirstDisplayedScrollingRowIndex = value;
                    CheckTopIndexChanged();
                }
            }
        }

        public int VisibleNodesCount => _visibleNodes.Count;

        public int AllNodesCount => GetNodeList().Count;

        public bool IsLoading => _initCount > 0;

        public bool IsLockUpdate => _updateCount > 0;

        public bool IsUnboundMode => _list == null;

        /// <summary>
        /// This is always null in this stub. DevExpress returns the open in-place editor while a
        /// cell is being edited.
        /// </summary>
        public RepositoryItem ActiveEditor => null;

        public void BeginInit() => _initCount++;

        public void EndInit()
        {
            if (--_initCount <= 0)
            {
                _initCount = 0;
                RefreshDataSource();
            }
        }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (--_updateCount <= 0)
            {
                _updateCount = 0;
                ShowNodes();
            }
        }

        public void BeginUnboundLoad() => _unboundCount++;

        public void EndUnboundLoad()
        {
            if (--_unboundCount <= 0)
            {
                _unboundCount = 0;
                SortAll();
                ShowNodes();
            }
        }

        public void BeginSort() => BeginUpdate();

        public void EndSort()
        {
            SortAll();
            EndUpdate();
        }

        public void LayoutChanged() => ShowNodes();

        public void ForceInitialize()
        {
            if (_list == null && _dataSource != null)
            {
                RefreshDataSource();
            }
        }

        /// <summary>Builds the nodes again from the data source, keeping the expanded and focused records.</summary>
        public void RefreshDataSource()
        {
            if (IsLoading)
            {
                return;
            }
            var expanded = new HashSet<object>(GetNodeList().Where(x => x.Expanded).Select(GetDataRecordByNode).Where(x => x != null));
            var focused = _focusedNode == null ? null : GetDataRecordByNode(_focusedNode);
            BindList(ResolveList(_dataSource));
            if (_list == null)
            {
                if (_dataSource == null)
                {
                    ShowNodes();
                }
                return;
            }
            _syncing = true;
            try
            {
                Nodes.ClearNodes();
                Selection.SetSilently(new TreeListNode[0]);
                BuildNodes();
                foreach (var node in GetNodeList())
                {
                    var record = GetDataRecordByNode(node);
                    if (record != null && expanded.Contains(record))
                    {
                        node.SetExpandedSilently(true);
                    }
                }
                SortAll();
                ApplyFilter();
            }
            finally
            {
                _syncing = false;
            }
            var focus = focused == null ? null : GetNodeList().FirstOrDefault(x => Equals(GetDataRecordByNode(x), focused));
            _focusedNode = null;
            ShowNodes();
            SetFocusedNode(focus ?? (Nodes.Count > 0 ? _visibleNodes.FirstOrDefault() : null), true);
            NodesReloaded?.Invoke(this, EventArgs.Empty);
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            if (node == null)
            {
                return null;
            }
            if (_list != null)
            {
                return node.Id >= 0 && node.Id < _list.Count ? _list[node.Id] : null;
            }
            return node.UnboundData;
        }

        public TreeListNode FindNodeByID(int id) => GetNodeList().FirstOrDefault(x => x.Id == id);

        public TreeListNode FindNodeByKeyID(object keyId) => GetNodeList().FirstOrDefault(x => KeysEqual(GetFieldValue(GetDataRecordByNode(x), KeyFieldName), keyId));

        public TreeListNode FindNodeByFieldValue(string fieldName, object value) => GetNodeList().FirstOrDefault(x => Equals(x.GetValue(fieldName), value));

        /// <summary>Every node, parents before children.</summary>
        public List<TreeListNode> GetNodeList()
        {
            var result = new List<TreeListNode>();
            Collect(Nodes, result, false);
            return result;
        }

        public List<TreeListNode> GetVisibleNodes() => _visibleNodes.ToList();

        public TreeListNode GetNodeByVisibleIndex(int visibleIndex) => visibleIndex >= 0 && visibleIndex < _visibleNodes.Count ? _visibleNodes[visibleIndex] : null;

        public int GetVisibleIndexByNode(TreeListNode node) => _visibleNodes.IndexOf(node);

        public void MakeNodeVisible(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }
            for (var parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
                parent.SetExpandedSilently(true);
            }
            ShowNodes();
            var index = _visibleNodes.IndexOf(node);
            if (index < 0 || InnerGrid.RowCount == 0)
            {
                return;
            }
            var first = InnerGrid.FirstDisplayedScrollingRowIndex;
            var count = Math.Max(1, InnerGrid.DisplayedRowCount(false));
            if (index < first)
            {
                InnerGrid.FirstDisplayedScrollingRowIndex = index;
            }
            else if (index >= first + count)
            {
                InnerGrid.FirstDisplayedScrollingRowIndex = Math.Max(0, index - count + 1);
            }
            CheckTopIndexChanged();
        }

        public void ExpandAll()
        {
            foreach (var node in GetNodeList())
            {
                node.SetExpandedSilently(true);
            }
            ShowNodes();
        }

        public void CollapseAll()
        {
            foreach (var node in GetNodeList())
            {
                node.SetExpandedSilently(false);
            }
            ShowNodes();
        }

        public void ExpandToLevel(int level)
        {
            foreach (var node in GetNodeList())
            {
                node.SetExpandedSilently(node.Level < level);
            }
            ShowNodes();
        }

        /// <summary>Adds a node (unbound); nodeData is an array of column values or a single value for the first column.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);

        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId), null);

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var owner = parentNode?.Nodes ?? Nodes;
            var node = CreateNode(_nextUnboundId++, owner, tag);
            node.UnboundData = nodeData as object[] ?? new[] { nodeData };
            owner.AddNode(node);
            node.Tag = tag;
            OnNodeChanged(node, NodeChangeTypeEnum.Add);
            if (_unboundCount == 0)
            {
                ShowNodes();
            }
            return node;
        }

        public void DeleteNode(TreeListNode node)
        {
            if (node?.Owner == null || !node.Owner.RemoveNode(node))
            {
                return;
            }
            Selection.Remove(node);
            if (_focusedNode != null && (ReferenceEquals(_focusedNode, node) || _focusedNode.HasAsParent(node)))
            {
                _focusedNode = null;
            }
            OnNodeChanged(node, NodeChangeTypeEnum.Remove);
            ShowNodes();
        }

        public void ClearNodes()
        {
            Nodes.ClearNodes();
            Selection.SetSilently(new TreeListNode[0]);
            _focusedNode = null;
            ShowNodes();
        }

        /// <summary>Sets a node's check state; recursive also sets its children and updates its parents.</summary>
        public void SetNodeCheckState(TreeListNode node, CheckState state, bool recursive)
        {
            if (node == null)
            {
                return;
            }
            node.CheckState = state;
            if (recursive)
            {
                SetChildrenCheckState(node, state);
                UpdateParentsCheckState(node);
            }
            InnerGrid.Invalidate();
        }

        public void SetNodeCheckState(TreeListNode node, CheckState state) => SetNodeCheckState(node, state, false);

        public void CheckAll()
        {
            foreach (var node in GetNodeList())
            {
                node.CheckState = CheckState.Checked;
            }
            InnerGrid.Invalidate();
        }

        public void UncheckAll()
        {
            foreach (var node in GetNodeList())
            {
                node.CheckState = CheckState.Unchecked;
            }
            InnerGrid.Invalidate();
        }

        public List<TreeListNode> GetAllCheckedNodes() => GetNodeList().Where(x => x.Checked).ToList();

        /// <summary>Runs FilterNode for every node and shows the nodes left visible.</summary>
        public void FilterNodes()
        {
            ApplyFilter();
            ShowNodes();
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        public void RefreshNode(TreeListNode node)
        {
            var index = _visibleNodes.IndexOf(node);
            // a tree without columns shows no rows
            if (index >= 0 && index < InnerGrid.RowCount)
            {
                InnerGrid.InvalidateRow(index);
            }
        }

        public void InvalidateNode(TreeListNode node) => RefreshNode(node);

        public void InvalidateNodes() => InnerGrid.Invalidate();

        public void BestFitColumns()
        {
            foreach (var column in Columns.Where(x => x.Visible).ToList())
            {
                column.BestFit();
            }
        }

        public void ShowEditor() => InnerGrid.BeginEdit(true);

        public void HideEditor() => InnerGrid.CancelEdit();

        public void CloseEditor() => InnerGrid.EndEdit();

        public bool PostEditor() => InnerGrid.EndEdit();

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var hit = InnerGrid.HitTest(point.X, point.Y);
            var column = hit.ColumnIndex >= 0 ? InnerGrid.Columns[hit.ColumnIndex].Tag as TreeListColumn : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    var node = GetNodeByVisibleIndex(hit.RowIndex);
                    var type = HitInfoType.Cell;
                    if (hit.ColumnIndex == 0 && node != null)
                    {
                        var x = point.X - InnerGrid.GetCellDisplayRectangle(0, hit.RowIndex, false).X;
                        var level = LevelOffset(node);
                        if (x >= level && x < level + Indent)
                        {
                            type = HitInfoType.Button;
                        }
                        else if (OptionsView.ShowCheckBoxes && x >= level + Indent && x < level + Indent + CheckSize + 4)
                        {
                            type = HitInfoType.NodeCheckBox;
                        }
                    }
                    return new TreeListHitInfo(type, node, column, point);
                case DataGridViewHitTestType.RowHeader:
                    return new TreeListHitInfo(HitInfoType.Row, GetNodeByVisibleIndex(hit.RowIndex), null, point);
                case DataGridViewHitTestType.ColumnHeader:
                    return new TreeListHitInfo(HitInfoType.Column, null, column, point);
                case DataGridViewHitTestType.VerticalScrollBar:
                    return new TreeListHitInfo(HitInfoType.VScrollBar, null, null, point);
                case DataGridViewHitTestType.HorizontalScrollBar:
                    return new TreeListHitInfo(HitInfoType.HScrollBar, null, null, point);
                default:
                    return new TreeListHitInfo(HitInfoType.Empty, null, null, point);
            }
        }

        /// <summary>Writes the shown nodes to the stream in the target's format.</summary>
        public void Export(ExportTarget target, Stream stream) => Export(target, stream, null);

        public void ExportToCsv(string filePath, CsvExportOptions options)
        {
            using (var stream = File.Create(filePath))
            {
                Export(ExportTarget.Csv, stream, options);
            }
        }

        public void ExportToCsv(string filePath) => ExportToCsv(filePath, new CsvExportOptions());

        internal TreeListColumn ResolveColumn(object columnId)
        {
            switch (columnId)
            {
                case TreeListColumn column:
                    return column;
                case string fieldName:
                    return Columns.ColumnByFieldName(fieldName) ?? Columns.ColumnByName(fieldName);
                case int index:
                    return index >= 0 && index < Columns.Count ? Columns[index] : null;
                default:
                    return null;
            }
        }

        internal object GetNodeValue(TreeListNode node, TreeListColumn column, string fieldName)
        {
            if (node.UnboundData != null && _list == null)
            {
                var index = column?.AbsoluteIndex ?? -1;
                return index >= 0 && index < node.UnboundData.Length ? node.UnboundData[index] : null;
            }
            return GetFieldValue(GetDataRecordByNode(node), column?.FieldName ?? fieldName);
        }

        internal void SetNodeValue(TreeListNode node, TreeListColumn column, string fieldName, object value)
        {
            if (node.UnboundData != null && _list == null)
            {
                var index = column?.AbsoluteIndex ?? -1;
                if (index >= 0)
                {
                    if (index >= node.UnboundData.Length)
                    {
                        var data = node.UnboundData;
                        Array.Resize(ref data, index + 1);
                        node.UnboundData = data;
                    }
                    node.UnboundData[index] = value;
                }
            }
            else
            {
                var record = GetDataRecordByNode(node);
                var descriptor = GetDescriptor(record, column?.FieldName ?? fieldName);
                if (descriptor == null || descriptor.IsReadOnly)
                {
                    return;
                }
                descriptor.SetValue(record, ConvertValue(value, descriptor.PropertyType));
            }
            RefreshNode(node);
        }

        internal string GetNodeDisplayText(TreeListNode node, TreeListColumn column)
        {
            if (column == null)
            {
                return string.Empty;
            }
            var value = GetNodeValue(node, column, null);
            if (GetNodeDisplayValue != null)
            {
                var e = new GetNodeDisplayValueEventArgs(node, column, value);
                GetNodeDisplayValue(this, e);
                value = e.Value;
            }
            if (column.ColumnEdit != null)
            {
                return column.ColumnEdit.GetDisplayText(column.Format.IsEmpty ? column.ColumnEdit.DisplayFormat : column.Format, value);
            }
            return column.Format.GetDisplayText(value);
        }

        internal Type GetColumnType(TreeListColumn column)
        {
            if (_list == null || _list.Count == 0)
            {
                return typeof(object);
            }
            return GetDescriptor(_list[0], column.FieldName)?.PropertyType ?? typeof(object);
        }

        internal void BestFitColumn(TreeListColumn column)
        {
            var index = FindGridColumnIndex(column);
            if (index < 0)
            {
                return;
            }
            InnerGrid.AutoResizeColumn(index, DataGridViewAutoSizeColumnMode.AllCells);
            column.Width = InnerGrid.Columns[index].Width;
        }

        internal bool RaiseBeforeExpandCollapse(TreeListNode node, bool expand)
        {
            if (expand)
            {
                var e = new BeforeExpandEventArgs(node);
                BeforeExpand?.Invoke(this, e);
                return e.CanExpand;
            }
            var c = new BeforeCollapseEventArgs(node);
            BeforeCollapse?.Invoke(this, c);
            return c.CanCollapse;
        }

        internal void OnNodeExpandedChanged(TreeListNode node)
        {
            ShowNodes();
            OnNodeChanged(node, node.Expanded ? NodeChangeTypeEnum.Expanded : NodeChangeTypeEnum.Collapsed);
            if (node.Expanded)
            {
                AfterExpand?.Invoke(this, new NodeEventArgs(node));
            }
            else
            {
                AfterCollapse?.Invoke(this, new NodeEventArgs(node));
            }
        }

        internal void OnNodeChanged(TreeListNode node, NodeChangeTypeEnum changeType)
        {
            if (changeType == NodeChangeTypeEnum.Visible && !_syncing)
            {
                ShowNodes();
            }
            else
            {
                RefreshNode(node);
            }
            if (!_syncing)
            {
                NodeChanged?.Invoke(this, new NodeChangedEventArgs(node, changeType));
            }
        }

        internal void OnColumnsChanged()
        {
            _columnsDirty = true;
            if (!IsLoading && !IsLockUpdate)
            {
                ShowNodes();
            }
        }

        internal void OnSortingChanged()
        {
            _columnsDirty = true;
            if (!IsLoading && !IsLockUpdate)
            {
                SortAll();
                ShowNodes();
            }
        }

        internal void OnSelectionChanged(bool showInGrid)
        {
            if (showInGrid)
            {
                ShowSelection();
            }
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            InnerGrid.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BindList(null);
            }
            base.Dispose(disposing);
        }

        private void Export(ExportTarget target, Stream stream, ExportOptionsBase options)
        {
            PrintInitialize?.Invoke(this, new PrintInitializeEventArgs(new PrintableComponentLinkBase()));
            var columns = Columns.Where(x => x.Visible && x.OptionsColumn.Printable != DefaultBoolean.False).OrderBy(x => x.VisibleIndex).ToList();
            var nodes = OptionsPrint.PrintAllNodes ? GetNodeList() : _visibleNodes;
            var rows = nodes.Select(n => (IList<string>)columns.Select(c => GetNodeDisplayText(n, c)).ToList()).ToList();
            ExportWriter.Write(target, stream, options, columns.Select(x => x.Caption).ToList(), rows);
        }

        private static IList ResolveList(object source)
        {
            if (source is IListSource listSource)
            {
                source = listSource.GetList();
            }
            if (source is IList list)
            {
                return list;
            }
            if (source is IEnumerable enumerable)
            {
                return enumerable.Cast<object>().ToList();
            }
            return null;
        }

        private void BindList(IList list)
        {
            if (_bindingList != null)
            {
                _bindingList.ListChanged -= OnListChanged;
            }
            _list = list;
            _bindingList = list as IBindingList;
            if (_bindingList != null)
            {
                _bindingList.ListChanged += OnListChanged;
            }
            _descriptors.Clear();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                var node = FindNodeByID(e.NewIndex);
                if (node != null)
                {
                    RefreshNode(node);
                }
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(RefreshDataSource));
                return;
            }
            RefreshDataSource();
        }

        private TreeListNode CreateNode(int id, TreeListNodes owner, object tag)
        {
            var e = new CreateCustomNodeEventArgs(id, owner, tag);
            CreateCustomNode?.Invoke(this, e);
            return e.Node ?? new TreeListNode(id, owner);
        }

        private void BuildNodes()
        {
            var count = _list.Count;
            var keys = new object[count];
            var parents = new object[count];
            var hierarchical = count > 0 && GetDescriptor(_list[0], KeyFieldName) != null && GetDescriptor(_list[0], ParentFieldName) != null;
            if (!hierarchical)
            {
                for (var i = 0; i < count; i++)
                {
                    Nodes.AddNode(CreateNode(i, Nodes, null));
                }
                return;
            }
            var byKey = new Dictionary<object, int>();
            for (var i = 0; i < count; i++)
            {
                keys[i] = GetFieldValue(_list[i], KeyFieldName);
                parents[i] = GetFieldValue(_list[i], ParentFieldName);
                if (keys[i] != null && !byKey.ContainsKey(keys[i]))
                {
                    byKey[keys[i]] = i;
                }
            }
            var created = new TreeListNode[count];
            TreeListNode Create(int index, HashSet<int> path)
            {
                if (created[index] != null)
                {
                    return created[index];
                }
                TreeListNodes owner = Nodes;
                var parent = parents[index];
                if (parent != null && !KeysEqual(parent, RootValue) && byKey.TryGetValue(parent, out var parentIndex) && parentIndex != index && path.Add(parentIndex))
                {
                    owner = Create(parentIndex, path).Nodes;
                }
                var node = CreateNode(index, owner, null);
                owner.AddNode(node);
                created[index] = node;
                return node;
            }
            for (var i = 0; i < count; i++)
            {
                Create(i, new HashSet<int> { i });
            }
        }

        private void SortAll()
        {
            var sortColumns = Columns.Where(x => x.SortOrder != SortOrder.None).OrderBy(x => x.SortIndex < 0 ? int.MaxValue : x.SortIndex).ToList();
            if (sortColumns.Count == 0)
            {
                return;
            }
            StartSorting?.Invoke(this, EventArgs.Empty);
            SortNodes(Nodes, sortColumns);
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        private void SortNodes(TreeListNodes nodes, List<TreeListColumn> sortColumns)
        {
            nodes.Sort((a, b) =>
            {
                foreach (var column in sortColumns)
                {
                    object v1;
                    object v2;
                    if (column.SortMode == ColumnSortMode.DisplayText)
                    {
                        v1 = GetNodeDisplayText(a, column);
                        v2 = GetNodeDisplayText(b, column);
                    }
                    else
                    {
                        v1 = GetNodeValue(a, column, null);
                        v2 = GetNodeValue(b, column, null);
                    }
                    var result = CompareValues(v1, v2);
                    if (column.SortOrder == SortOrder.Descending)
                    {
                        result = -result;
                    }
                    if (CompareNodeValues != null)
                    {
                        var e = new CompareNodeValuesEventArgs(a, b, v1, v2, column, column.SortOrder, result);
                        CompareNodeValues(this, e);
                        result = e.Result;
                    }
                    if (result != 0)
                    {
                        return result;
                    }
                }
                return 0;
            });
            foreach (var node in nodes)
            {
                if (node.Nodes.Count > 1)
                {
                    SortNodes(node.Nodes, sortColumns);
                }
            }
        }

        private void ApplyFilter()
        {
            if (FilterNode == null)
            {
                return;
            }
            var wasSyncing = _syncing;
            _syncing = true;
            try
            {
                foreach (var node in GetNodeList())
                {
                    var e = new FilterNodeEventArgs(node);
                    FilterNode(this, e);
                    // Nodes the handler leaves unhandled are made visible, because this stub has
                    // no column filter. In DevExpress, the active filter criteria decide whether
                    // an unhandled node is visible.
                    if (!e.Handled)
                    {
                        node.Visible = true;
                    }
                }
            }
            finally
            {
                _syncing = wasSyncing;
            }
        }

        private static void Collect(TreeListNodes nodes, List<TreeListNode> result, bool visibleOnly)
        {
            foreach (var node in nodes)
            {
                if (visibleOnly && !node.Visible)
                {
                    continue;
                }
                result.Add(node);
                if (!visibleOnly || node.Expanded)
                {
                    Collect(node.Nodes, result, visibleOnly);
                }
            }
        }

        private void ShowNodes()
        {
            if (IsLoading || IsLockUpdate)
            {
                return;
            }
            _visibleNodes.Clear();
            Collect(Nodes, _visibleNodes, true);
            var wasSyncing = _syncing;
            _syncing = true;
            try
            {
                if (_columnsDirty)
                {
                    RebuildGridColumns();
                }
                var count = InnerGrid.Columns.Count == 0 ? 0 : _visibleNodes.Count;
                // rows at least as high as their font (the DataGridView draws no text in a lower row)
                InnerGrid.RowTemplate.Height = Math.Max(InnerGrid.RowTemplate.Height, (InnerGrid.DefaultCellStyle.Font ?? Font).Height + 4);
                if (InnerGrid.RowCount != count)
                {
                    InnerGrid.RowCount = count;
                }
                var index = _focusedNode == null ? -1 : _visibleNodes.IndexOf(_focusedNode);
                if (index >= 0 && InnerGrid.Columns.Count > 0)
                {
                    InnerGrid.CurrentCell = InnerGrid.Rows[index].Cells[Math.Max(0, Math.Min(InnerGrid.Columns.Count - 1, InnerGrid.CurrentCell?.ColumnIndex ?? 0))];
                }
                Selection.RemoveMissing(new HashSet<TreeListNode>(GetNodeList()));
                ShowSelection();
                InnerGrid.Invalidate();
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                _syncing = wasSyncing;
            }
            CheckTopIndexChanged();
        }

        private void RebuildGridColumns()
        {
            _columnsDirty = false;
            InnerGrid.Columns.Clear();
            foreach (var column in Columns.Where(x => x.Visible).OrderBy(x => x.VisibleIndex))
            {
                var isCheck = column.ColumnEdit is RepositoryItemCheckEdit;
                DataGridViewColumn gridColumn = isCheck ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gridColumn.Tag = column;
                gridColumn.Name = column.Name ?? column.FieldName;
                gridColumn.HeaderText = column.Caption;
                gridColumn.Width = Math.Max(column.MinWidth, column.Width);
                gridColumn.FillWeight = gridColumn.Width;
                gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                gridColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly;
                gridColumn.ToolTipText = column.ToolTip;
                gridColumn.HeaderCell.SortGlyphDirection = column.SortOrder;
                ApplyAppearance(column.AppearanceHeader, gridColumn.HeaderCell.Style);
                InnerGrid.Columns.Add(gridColumn);
            }
        }

        private void ApplyOptions()
        {
            InnerGrid.ColumnHeadersVisible = OptionsView.ShowColumns;
            InnerGrid.RowHeadersVisible = OptionsView.ShowIndicator;
            InnerGrid.AutoSizeColumnsMode = OptionsView.AutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            InnerGrid.CellBorderStyle = OptionsView.ShowHorzLines && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            InnerGrid.MultiSelect = OptionsSelection.MultiSelect;
            InnerGrid.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            InnerGrid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            InnerGrid.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            InnerGrid.BorderStyle = _borderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            // a transparent colour leaves the window's (the DataGridView paints it black)
            if (Appearance.Empty.Options.UseBackColor && Appearance.Empty.BackColor.A == 255)
            {
                InnerGrid.BackgroundColor = Appearance.Empty.BackColor;
            }
            ApplyAppearance(Appearance.Row, InnerGrid.DefaultCellStyle);
            ApplyAppearance(Appearance.HeaderPanel, InnerGrid.ColumnHeadersDefaultCellStyle);
            if (Appearance.SelectedRow.Options.UseBackColor)
            {
                InnerGrid.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
            }
            if (Appearance.SelectedRow.Options.UseForeColor)
            {
                InnerGrid.DefaultCellStyle.SelectionForeColor = Appearance.SelectedRow.ForeColor;
            }
            if (Appearance.FocusedRow.Options.UseBackColor && !OptionsSelection.MultiSelect)
            {
                InnerGrid.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            }
            if (Appearance.FocusedRow.Options.UseForeColor && !OptionsSelection.MultiSelect)
            {
                InnerGrid.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
            }
            // a selection colour of its own without a text colour keeps the rows' text colour (as the skins' light selections do)
            if ((Appearance.SelectedRow.Options.UseBackColor || Appearance.FocusedRow.Options.UseBackColor) && !Appearance.SelectedRow.Options.UseForeColor && !Appearance.FocusedRow.Options.UseForeColor)
            {
                InnerGrid.DefaultCellStyle.SelectionForeColor = InnerGrid.DefaultCellStyle.ForeColor.IsEmpty ? SystemColors.ControlText : InnerGrid.DefaultCellStyle.ForeColor;
            }
            InnerGrid.Invalidate();
        }

        private static void ApplyAppearance(AppearanceObject appearance, DataGridViewCellStyle style)
        {
            if (appearance.Options.UseBackColor)
            {
                style.BackColor = appearance.BackColor;
            }
            if (appearance.Options.UseForeColor)
            {
                style.ForeColor = appearance.ForeColor;
            }
            if (appearance.Options.UseFont)
            {
                style.Font = appearance.GetFont();
            }
            if (appearance.Options.UseTextOptions)
            {
                var h = appearance.TextOptions.HAlignment;
                style.Alignment = h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                style.WrapMode = appearance.TextOptions.WordWrap == WordWrap.Wrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            }
        }

        private int LevelOffset(TreeListNode node) => (OptionsView.ShowRoot ? node.Level : Math.Max(0, node.Level - 1)) * Indent;

        private int ContentOffset(TreeListNode node) => LevelOffset(node) + Indent + (OptionsView.ShowCheckBoxes ? CheckSize + 4 : 0) + (HasStateImage(node, out _) ? 18 : 0);

        private bool HasStateImage(TreeListNode node, out Image image)
        {
            image = null;
            if (StateImageList == null)
            {
                return false;
            }
            var index = node.StateImageIndex;
            if (GetStateImage != null)
            {
                var e = new GetStateImageEventArgs(node, index);
                GetStateImage(this, e);
                index = e.NodeImageIndex;
            }
            if (index < 0)
            {
                return false;
            }
            if (StateImageList is ImageCollection collection)
            {
                image = collection.Images[index];
            }
            else if (StateImageList is ImageList list && index < list.Images.Count)
            {
                image = list.Images[index];
            }
            return image != null;
        }

        private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var node = GetNodeByVisibleIndex(e.RowIndex);
            if (node == null || !(InnerGrid.Columns[e.ColumnIndex].Tag is TreeListColumn column))
            {
                return;
            }
            if (InnerGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                var check = (RepositoryItemCheckEdit)column.ColumnEdit;
                e.Value = check.CheckStateFromValue(GetNodeValue(node, column, null)) == CheckState.Checked;
            }
            else
            {
                e.Value = IsHtml(column) ? HtmlCellText.Plain(GetNodeDisplayText(node, column)) : GetNodeDisplayText(node, column);
            }
        }

        private static bool IsHtml(TreeListColumn column) => column?.ColumnEdit?.AllowHtmlDraw == DefaultBoolean.True;

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var node = GetNodeByVisibleIndex(e.RowIndex);
            if (node == null || !(InnerGrid.Columns[e.ColumnIndex].Tag is TreeListColumn column))
            {
                return;
            }
            var value = e.Value;
            if (column.ColumnEdit is RepositoryItemCheckEdit check)
            {
                value = check.ValueFromCheckState(value is bool b && b ? CheckState.Checked : CheckState.Unchecked);
            }
            else if (column.ColumnEdit is RepositoryItemLookUpEditBase lookUp)
            {
                value = lookUp.GetKeyValueByDisplayText(Convert.ToString(value));
            }
            try
            {
                SetNodeValue(node, column, null, value);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is NotSupportedException || ex is ArgumentException)
            {
                // A typed value that does not convert to the field's type is dropped; the cell shows the old value again.
                RefreshNode(node);
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var node = GetNodeByVisibleIndex(e.RowIndex);
            if (node == null || e.ColumnIndex < 0 || !(InnerGrid.Columns[e.ColumnIndex].Tag is TreeListColumn column))
            {
                return;
            }
            if (OptionsView.EnableAppearanceEvenRow && e.RowIndex % 2 == 0)
            {
                ApplyAppearance(Appearance.EvenRow, e.CellStyle);
            }
            if (OptionsView.EnableAppearanceOddRow && e.RowIndex % 2 == 1)
            {
                ApplyAppearance(Appearance.OddRow, e.CellStyle);
            }
            ApplyAppearance(column.AppearanceCell, e.CellStyle);
            if (NodeCellStyle != null)
            {
                var args = new GetCustomNodeCellStyleEventArgs(node, column, new AppearanceObject());
                NodeCellStyle(this, args);
                ApplyAppearance(args.Appearance, e.CellStyle);
            }
            if (e.ColumnIndex == 0)
            {
                var padding = e.CellStyle.Padding;
                e.CellStyle.Padding = new Padding(ContentOffset(node), padding.Top, padding.Right, padding.Bottom);
            }
            if (!OptionsSelection.EnableAppearanceFocusedRow && !OptionsSelection.MultiSelect)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor.IsEmpty ? SystemColors.Window : e.CellStyle.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor.IsEmpty ? SystemColors.ControlText : e.CellStyle.ForeColor;
            }
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var node = GetNodeByVisibleIndex(e.RowIndex);
            var column = e.ColumnIndex < 0 ? null : InnerGrid.Columns[e.ColumnIndex].Tag as TreeListColumn;
            if (node != null && IsHtml(column))
            {
                HtmlCellText.Paint(e, GetNodeDisplayText(node, column), column.ColumnEdit.HtmlImages as ImageCollection, e.ColumnIndex == 0 ? ContentOffset(node) : 0);
                e.Handled = true;
            }
            if (node == null || e.ColumnIndex != 0)
            {
                return;
            }
            if (!e.Handled)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            }
            var bounds = e.CellBounds;
            var x = bounds.X + LevelOffset(node);
            var middle = bounds.Y + bounds.Height / 2;
            var cache = new GraphicsCache(e.Graphics);
            if (OptionsView.ShowButtons && node.HasChildren && (OptionsView.ShowRoot || node.Level > 0))
            {
                var glyph = new Rectangle(x + (Indent - GlyphSize) / 2, middle - GlyphSize / 2, GlyphSize, GlyphSize);
                e.Graphics.FillRectangle(SystemBrushes.Window, glyph);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, glyph);
                e.Graphics.DrawLine(SystemPens.ControlText, glyph.X + 2, middle, glyph.Right - 2, middle);
                if (!node.Expanded)
                {
                    e.Graphics.DrawLine(SystemPens.ControlText, glyph.X + GlyphSize / 2, glyph.Y + 2, glyph.X + GlyphSize / 2, glyph.Bottom - 2);
                }
            }
            x += Indent;
            if (OptionsView.ShowCheckBoxes)
            {
                var checkBounds = new Rectangle(x, middle - CheckSize / 2, CheckSize, CheckSize);
                var info = new CheckObjectInfoArgs { CheckState = node.CheckState, State = Enabled ? ObjectState.Normal : ObjectState.Disabled, Bounds = checkBounds };
                var handled = false;
                if (CustomDrawNodeCheckBox != null)
                {
                    var args = new CustomDrawNodeCheckBoxEventArgs(cache, checkBounds, new AppearanceObject(), node, info, () => DrawCheck(e.Graphics, checkBounds, info));
                    CustomDrawNodeCheckBox(this, args);
                    handled = args.Handled;
                }
                if (!handled)
                {
                    DrawCheck(e.Graphics, checkBounds, info);
                }
                x += CheckSize + 4;
            }
            if (HasStateImage(node, out var image))
            {
                var imageBounds = new Rectangle(x, middle - 8, 16, 16);
                var handled = false;
                if (CustomDrawNodeImages != null)
                {
                    var args = new CustomDrawNodeImagesEventArgs(cache, imageBounds, new AppearanceObject(), node, node.StateImageIndex, () => e.Graphics.DrawImage(image, imageBounds));
                    CustomDrawNodeImages(this, args);
                    handled = args.Handled;
                }
                if (!handled)
                {
                    e.Graphics.DrawImage(image, imageBounds);
                }
            }
            e.Handled = true;
        }

        private static void DrawCheck(Graphics graphics, Rectangle bounds, CheckObjectInfoArgs info)
        {
            var state = info.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
            if ((info.State & ObjectState.Disabled) != 0)
            {
                state |= ButtonState.Inactive;
            }
            if (info.CheckState == CheckState.Indeterminate)
            {
                ControlPaint.DrawMixedCheckBox(graphics, bounds, ButtonState.Checked);
            }
            else
            {
                ControlPaint.DrawCheckBox(graphics, bounds, state | ButtonState.Flat);
            }
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var node = GetNodeByVisibleIndex(e.RowIndex);
            if (node == null || e.Button != MouseButtons.Left || e.ColumnIndex != 0)
            {
                return;
            }
            var x = e.X;
            var level = LevelOffset(node);
            if (x >= level && x < level + Indent && node.HasChildren)
            {
                node.Expanded = !node.Expanded;
            }
            else if (OptionsView.ShowCheckBoxes && x >= level + Indent && x < level + Indent + CheckSize + 4)
            {
                ToggleCheck(node);
            }
        }

        /// <summary>Checks or unchecks a node as a click would: BeforeCheckNode may refuse or change the state; recursive checking updates children and parents; then AfterCheckNode.</summary>
        private void ToggleCheck(TreeListNode node)
        {
            var previous = node.CheckState;
            var e = new CheckNodeEventArgs(node, previous, previous == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            BeforeCheckNode?.Invoke(this, e);
            if (!e.CanCheck)
            {
                return;
            }
            SetNodeCheckState(node, e.State, OptionsBehavior.AllowRecursiveNodeChecking);
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        private static void SetChildrenCheckState(TreeListNode node, CheckState state)
        {
            foreach (var child in node.Nodes)
            {
                child.CheckState = state;
                SetChildrenCheckState(child, state);
            }
        }

        private static void UpdateParentsCheckState(TreeListNode node)
        {
            for (var parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
                var states = parent.Nodes.Select(x => x.CheckState).Distinct().ToList();
                parent.CheckState = states.Count == 1 ? states[0] : CheckState.Indeterminate;
            }
        }

        private void OnCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var node = GetNodeByVisibleIndex(e.RowIndex);
            if (node != null && OptionsBehavior.AllowExpandOnDblClick && node.HasChildren && e.Button == MouseButtons.Left)
            {
                var level = LevelOffset(node);
                if (e.ColumnIndex != 0 || e.X >= level + Indent + (OptionsView.ShowCheckBoxes ? CheckSize + 4 : 0))
                {
                    node.Expanded = !node.Expanded;
                }
            }
            if (e.RowIndex >= 0)
            {
                OnDoubleClick(e);
            }
        }

        private void OnGridCurrentCellChanged(object sender, EventArgs e)
        {
            if (_syncing)
            {
                return;
            }
            var node = InnerGrid.CurrentCell == null ? null : GetNodeByVisibleIndex(InnerGrid.CurrentCell.RowIndex);
            SetFocusedNode(node, false);
        }

        private void SetFocusedNode(TreeListNode node, bool moveGrid)
        {
            if (ReferenceEquals(_focusedNode, node))
            {
                return;
            }
            var old = _focusedNode;
            var before = new BeforeFocusNodeEventArgs(old, node);
            BeforeFocusNode?.Invoke(this, before);
            if (!before.CanFocus)
            {
                moveGrid = true;
                node = old;
            }
            else
            {
                _focusedNode = node;
            }
            if (moveGrid)
            {
                var index = node == null ? -1 : _visibleNodes.IndexOf(node);
                _syncing = true;
                try
                {
                    if (index >= 0 && InnerGrid.Columns.Count > 0 && index < InnerGrid.RowCount)
                    {
                        InnerGrid.CurrentCell = InnerGrid.Rows[index].Cells[Math.Max(0, Math.Min(InnerGrid.Columns.Count - 1, InnerGrid.CurrentCell?.ColumnIndex ?? 0))];
                    }
                    else if (node == null && InnerGrid.CurrentCell != null)
                    {
                        InnerGrid.CurrentCell = null;
                    }
                }
                catch (InvalidOperationException)
                {
                }
                finally
                {
                    _syncing = false;
                }
            }
            if (!before.CanFocus)
            {
                return;
            }
            if (!OptionsSelection.MultiSelect)
            {
                Selection.SetSilently(node == null ? new TreeListNode[0] : new[] { node });
            }
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            AfterFocusNode?.Invoke(this, new NodeEventArgs(node));
            if (!OptionsSelection.MultiSelect)
            {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
            if (_syncing || !OptionsSelection.MultiSelect)
            {
                return;
            }
            var nodes = InnerGrid.SelectedRows.Cast<DataGridViewRow>().Select(x => GetNodeByVisibleIndex(x.Index)).Where(x => x != null).ToList();
            Selection.SetSilently(nodes);
            OnSelectionChanged(false);
        }

        private void ShowSelection()
        {
            if (!OptionsSelection.MultiSelect || InnerGrid.RowCount != _visibleNodes.Count)
            {
                return;
            }
            var wasSyncing = _syncing;
            _syncing = true;
            try
            {
                for (var i = 0; i < _visibleNodes.Count; i++)
                {
                    var selected = Selection.Contains(_visibleNodes[i]);
                    var shown = (InnerGrid.Rows.GetRowState(i) & DataGridViewElementStates.Selected) != 0;
                    if (shown != selected)
                    {
                        InnerGrid.Rows[i].Selected = selected;
                    }
                }
            }
            finally
            {
                _syncing = wasSyncing;
            }
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort || !(InnerGrid.Columns[e.ColumnIndex].Tag is TreeListColumn column) || !column.OptionsColumn.AllowSort)
            {
                return;
            }
            var order = column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            BeginUpdate();
            if ((ModifierKeys & Keys.Shift) == 0)
            {
                foreach (var other in Columns.Where(x => x != column))
                {
                    other.SortOrder = SortOrder.None;
                }
            }
            column.SortOrder = order;
            _columnsDirty = true;
            SortAll();
            EndUpdate();
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (_syncing || !(e.Column.Tag is TreeListColumn column))
            {
                return;
            }
            _syncing = true;
            try
            {
                column.Width = e.Column.Width;
            }
            finally
            {
                _syncing = false;
            }
        }

        private void OnGridScroll(object sender, ScrollEventArgs e) => CheckTopIndexChanged();

        private void CheckTopIndexChanged()
        {
            var top = TopVisibleNodeIndex;
            if (top != _lastTopIndex)
            {
                _lastTopIndex = top;
                TopVisibleNodeIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled || _focusedNode == null)
            {
                return;
            }
            if ((e.KeyCode == Keys.Right || e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus) && _focusedNode.HasChildren && !_focusedNode.Expanded)
            {
                _focusedNode.Expanded = true;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
            {
                _focusedNode.Expanded = false;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left)
            {
                if (_focusedNode.Expanded)
                {
                    _focusedNode.Expanded = false;
                }
                else if (_focusedNode.ParentNode != null)
                {
                    FocusedNode = _focusedNode.ParentNode;
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Space && OptionsView.ShowCheckBoxes)
            {
                ToggleCheck(_focusedNode);
                e.Handled = true;
            }
        }

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            var hit = CalcHitInfo(e.Location);
            if (hit.Node != null && OptionsSelection.SelectNodesOnRightClick)
            {
                FocusedNode = hit.Node;
            }
            var args = new PopupMenuShowingEventArgs(new TreeListMenu(this), hit, e.Location);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0)
            {
                args.Menu.Show(new SkinMenuManager(UserLookAndFeel.Default), this, e.Location);
            }
        }

        private int FindGridColumnIndex(TreeListColumn column)
        {
            for (var i = 0; i < InnerGrid.Columns.Count; i++)
            {
                if (ReferenceEquals(InnerGrid.Columns[i].Tag, column))
                {
                    return i;
                }
            }
            return -1;
        }

        private PropertyDescriptor GetDescriptor(object record, string fieldName)
        {
            if (record == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            var key = record.GetType().FullName + "|" + fieldName;
            if (!(record is ICustomTypeDescriptor) && _descriptors.TryGetValue(key, out var cached))
            {
                return cached;
            }
            PropertyDescriptor descriptor = null;
            if (_list is ITypedList typed)
            {
                descriptor = typed.GetItemProperties(null).Find(fieldName, true);
            }
            descriptor = descriptor ?? TypeDescriptor.GetProperties(record).Find(fieldName, true);
            _descriptors[key] = descriptor;
            return descriptor;
        }

        private object GetFieldValue(object record, string fieldName) => GetDescriptor(record, fieldName)?.GetValue(record);

        private static bool KeysEqual(object a, object b)
        {
            if (Equals(a, b))
            {
                return true;
            }
            if (a == null || b == null)
            {
                return false;
            }
            return a.GetType() != b.GetType() && string.Equals(Convert.ToString(a), Convert.ToString(b));
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || a is DBNull)
            {
                return b == null || b is DBNull ? 0 : -1;
            }
            if (b == null || b is DBNull)
            {
                return 1;
            }
            if (a is string s1 && b is string s2)
            {
                return string.Compare(s1, s2, StringComparison.CurrentCultureIgnoreCase);
            }
            if (a is IComparable comparable && a.GetType() == b.GetType())
            {
                return comparable.CompareTo(b);
            }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        private static object ConvertValue(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string text)
            {
                if (text.Length == 0 && (Nullable.GetUnderlyingType(type) != null || !type.IsValueType))
                {
                    return null;
                }
                var converter = TypeDescriptor.GetConverter(target);
                if (converter.CanConvertFrom(typeof(string)))
                {
                    return converter.ConvertFromString(null, System.Globalization.CultureInfo.CurrentCulture, text);
                }
            }
            return Convert.ChangeType(value, target, System.Globalization.CultureInfo.CurrentCulture);
        }
    }
}
